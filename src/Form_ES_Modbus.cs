/*
 * Holds the state of a Windows Forms window that drives a device through an NModbus serial master:
 * serial settings, a slave address, the master itself, parameter and step data, pressure and
 * frequency values, the on-screen controls, four background workers and one UI timer. Fields start
 * at their language defaults or at the literals shown, so the port, the master and every control
 * are null until assigned. The public properties and fields let other code swap the port or
 * master, or change register numbers, with no checks.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.Windows.Forms;
using Modbus.Device;
using System.Threading;
using System.Timers;
using System.IO.Ports;


namespace ESModbus 
    {
    public partial class Form_ES_Modbus : Form
        {
        int frequencySet = 0;

        /// <summary>
        /// These settings start at their defaults (null name, zero ID, rate and data bits). A
        /// connect that uses them before they are filled has no port name and a zero baud rate.
        /// </summary>
        string FormPortName;
        byte FormSlaveID;
        int FormBaudRate;
        byte FormDataBits;

        /// <summary>
        /// The setter only swaps the reference. It neither opens nor closes the old or new port,
        /// and it does not rebuild master around the new one.
        /// </summary>
        public SerialPort SerialPort
            {
            get { return serialPort; }
            set { serialPort = value; }
            }

        /// <summary>
        /// This is separate from FormSlaveID, which starts at 0 while this starts at 1. The two
        /// hold different values until code copies one into the other.
        /// </summary>
        public byte slaveID=1;

        /// <summary>
        /// This is null until assigned, so any Modbus call through it before then throws
        /// NullReferenceException.
        /// </summary>
        ModbusSerialMaster master;

        /// <summary>
        /// This is a plain pass-through with no validation. Assigning null here puts the form back
        /// in its unconnected state.
        /// </summary>
        public ModbusSerialMaster Master
            {
            get { return master; }
            set { master = value; }
            }

        /// <summary>
        /// Both start at enum value 0. For Parity that is None. For StopBits it is None, which
        /// SerialPort.StopBits refuses with ArgumentOutOfRangeException, so iStopBits must be set
        /// before it is applied to a port.
        /// </summary>
        private Parity iParity;
        private StopBits iStopBits;
        private SerialPort serialPort;

        /// <summary>
        /// These are public and writable, so code outside the form can retarget these register
        /// values at any time.
        /// </summary>
        public ushort FMaxReg = 42;
        public ushort FReg = 53;
        public ushort ParameterNumber = 0;

        /// <summary>
        /// The table starts empty, so reading or writing a parameter before a model is known finds
        /// no parameter.
        /// </summary>
        string[,] parameterTable = new string[0, 8];
        ushort[] steparr;

        /// <summary>
        /// The getter hands out the live array, not a copy. A caller that changes its elements
        /// changes the form's step data. It is null until assigned.
        /// </summary>
        public ushort[] Steparr
            {
            get { return steparr; }
            set { steparr = value; }
            }

        /// <summary>
        /// These are unsigned 16-bit values, the width of one Modbus holding register, so each can
        /// go into a single register write without conversion. They cannot hold negatives and top
        /// out at 65535.
        /// </summary>
        ushort pressureSetPercent = 0;
        ushort pressureSetPercent1 = 0;
        ushort pressureSetPercent2 = 0;
        /// <summary>
        /// These are ints, unlike the ushort fields above, so a value copied from them into a
        /// register needs an explicit narrowing cast.
        /// </summary>
        int timeIntervalOld = 0;
        int timeIntervalCurrent = 0;
        int pressureTimeInt1 = 0;
        int pressureTimeInt2 = 0;

        int frequencyMaximum = 0;

        /// <summary>
        /// This keeps a ushort copy beside the int frequencySet, because register writes take
        /// ushort.
        /// </summary>
        ushort frequencySetModbus = 0;

        /// <summary>
        /// Direction: 1 forward, 2 reverse. The model code read from 0x3026 on connect. The
        /// settings file of the Файл menu, beside the program.
        /// </summary>
        int reverse = 0x0001;
        ushort[] modelarr;
        /// <summary>
        /// BaseDirectory is read once, when the form object is constructed, so a later change of
        /// working directory does not move the settings file.
        /// </summary>
        string fileName = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");

        /// <summary>
        /// The control fields below are null until the form's initialization assigns them. Any
        /// handler or worker that touches them relies on that having run first.
        /// </summary>
        private Button buttonStart;
        private Button buttonStop;
        private NumericUpDown numericUpDownF;
        private Button buttonRev;
        private Button buttonEnter;
        private MenuStrip menuStripMain;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemExit;
        private ToolStripMenuItem помощьToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemAbout;
        private TabControl tabControlMain;
        private TabPage tabPagePult;
        private TabPage tabPageSpeeds;
        private Label labelDisplay;
        private Label labelReverse;
        private DomainUpDown domainUpDownStart;
        private DomainUpDown domainUpDownStop;
        private Label labelOutI;
        private Label labelOutU;
        private Label labelSetF;
        private Label labelWorkF;
        private Label labelState;
        private TabPage tabPageSettings;
        private NumericUpDown numericUpDownDataBit;
        private Label labelDataBit;
        private Label labelDeviceNumber;
        private NumericUpDown numericUpDownDeviceNumber;
        private Label labelPort;
        private ComboBox comboBoxPort;
        private Label labelBaudRate;
        private DomainUpDown domainUpDownBaudRate;
        private DomainUpDown domainUpDownParity;
        private Label labelParity;
        private Label labelStopBit;
        private NumericUpDown numericUpDownStopBit;
        private Button buttonConnect;
        private ToolStripMenuItem справкаToolStripMenuItem;
        private NumericUpDown numericUpDownFreqSet6;
        private NumericUpDown numericUpDownFreqSet5;
        private NumericUpDown numericUpDownFreqSet4;
        private Label labelFreq6;
        private Label labelFreq5;
        private Label labelFreq4;
        private NumericUpDown numericUpDownFreqSet3;
        private NumericUpDown numericUpDownFreqSet2;
        private NumericUpDown numericUpDownFreqSet1;
        private Label labelFreq3;
        private Label labelFreq2;
        private Label labelFreq1;
        private RadioButton radioButtonFreq4;
        private RadioButton radioButtonFreq5;
        private RadioButton radioButtonFreq6;
        private RadioButton radioButtonFreq3;
        private RadioButton radioButtonFreq2;
        private RadioButton radioButtonFreq1;
        private TabPage tabPagePLK;
        private TabPage tabPagePID;
        private TabPage tabPageParameters;
        private Label labelModel;
        private Label labelDevice;
        private Label labelConnected;
        private ToolStripMenuItem сохранитьНастройкиToolStripMenuItem;
        private ToolStripMenuItem загрузитьНастройкиToolStripMenuItem;
        private Button buttonWrite;
        private Button buttonRead;
        private Label label1;
        private ToolStripSeparator toolStripMenuItem1;
        private ComboBox comboBoxParameterSym1;
        private Label labelParameter;
        private ComboBox comboBoxParameterSym2;
        private Label label2;
        private Label labelParameterMainValue;
        private Label labelParameterName;
        private TextBox textBoxParameterValue;
        private TextBox textBoxParameterValues;
        private ToolStripMenuItem установкаСоединенияToolStripMenuItem;
        private ToolStripMenuItem вкладкаПараметрыToolStripMenuItem;
        private ToolStripMenuItem вкладкаПЛКToolStripMenuItem;
        private ToolStripMenuItem вкладкаПИДToolStripMenuItem;
        private ToolStripMenuItem вкладкаПультToolStripMenuItem;
        private ToolStripMenuItem вкладкаСкоростиToolStripMenuItem;
        private ComboBox comboBoxSensorRange;
        private Label label3;
        private Button buttonPressureSet;
        private Label label4;
        private NumericUpDown numericUpDownPressureSet;
        private NumericUpDown numericUpDownF1;
        private Label label6;
        private Label label5;
        private Button buttonStartPLC1;
        private NumericUpDown numericUpDownT2;
        private NumericUpDown numericUpDownF2;
        private Label label7;
        private Label label8;
        private NumericUpDown numericUpDownT1;
        private NumericUpDown numericUpDownT10;
        private Label label23;
        private Label label24;
        private NumericUpDown numericUpDownT9;
        private NumericUpDown numericUpDownF9;
        private Label label21;
        private Label label22;
        private NumericUpDown numericUpDownT8;
        private NumericUpDown numericUpDownF8;
        private Label label19;
        private Label label20;
        private NumericUpDown numericUpDownT7;
        private NumericUpDown numericUpDownF7;
        private Label label17;
        private Label label18;
        private NumericUpDown numericUpDownT6;
        private NumericUpDown numericUpDownF6;
        private Label label15;
        private Label label16;
        private NumericUpDown numericUpDownT5;
        private NumericUpDown numericUpDownF5;
        private Label label13;
        private Label label14;
        private NumericUpDown numericUpDownT4;
        private NumericUpDown numericUpDownF4;
        private Label label11;
        private Label label12;
        private NumericUpDown numericUpDownT3;
        private NumericUpDown numericUpDownF3;
        private Label label9;
        private Label label10;
        private NumericUpDown numericUpDownF10;
        private CheckBox checkBoxCyclePLC;
        private Button buttonPressureTimeSet;
        private NumericUpDown numericUpDownPressure2;
        private NumericUpDown numericUpDownPressure1;
        private ComboBox comboBoxPressureM2;
        private ComboBox comboBoxPressureM1;
        private ComboBox comboBoxPressureH2;
        private ComboBox comboBoxPressureH1;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label25;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread, so DoWork must not touch the
        /// controls above directly. ProgressChanged and RunWorkerCompleted come back on the UI
        /// thread when the worker was started from it.
        /// </summary>
        private BackgroundWorker backgroundWorkerPLC;
        private Button buttonStopPLC1;
        private BackgroundWorker backgroundWorkerPressureTime;
        private Button buttonPressureTimeCancel;
        /// <summary>
        /// The type is fully qualified because System.Timers and System.Threading, both imported,
        /// also define Timer. This one raises Tick on the UI thread, so its handler may update
        /// labels directly.
        /// </summary>
        private System.Windows.Forms.Timer timerIndication;
        private BackgroundWorker backgroundWorkerBot;
        private Button buttonBotOff;
        private Button buttonBotOn;
        private Label label26;
        private Button buttonBotMonitoringOn;
        private BackgroundWorker backgroundWorkerBotMonitoring;
        private ToolStripMenuItem telegramботToolStripMenuItem;
        private Label label27;

        }
    }
