namespace ESModbus
{
    partial class Form_ES_Modbus
    {
        public Form_ES_Modbus()
        {
            InitializeComponent();
            LoadParameterTables();
        }

        /// <summary>
        /// Creates and places every control of the form and wires its handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.помощьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьНастройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.загрузитьНастройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.установкаСоединенияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вкладкаПультToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вкладкаСкоростиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вкладкаПЛКToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вкладкаПИДToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вкладкаПараметрыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.telegramботToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePult = new System.Windows.Forms.TabPage();
            this.tabPageSpeeds = new System.Windows.Forms.TabPage();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.tabPagePLK = new System.Windows.Forms.TabPage();
            this.tabPagePID = new System.Windows.Forms.TabPage();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.labelDisplay = new System.Windows.Forms.Label();
            this.labelReverse = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.labelWorkF = new System.Windows.Forms.Label();
            this.labelSetF = new System.Windows.Forms.Label();
            this.labelOutU = new System.Windows.Forms.Label();
            this.labelOutI = new System.Windows.Forms.Label();
            this.domainUpDownStart = new System.Windows.Forms.DomainUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.domainUpDownStop = new System.Windows.Forms.DomainUpDown();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonRev = new System.Windows.Forms.Button();
            this.numericUpDownF = new System.Windows.Forms.NumericUpDown();
            this.buttonEnter = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.radioButtonFreq1 = new System.Windows.Forms.RadioButton();
            this.radioButtonFreq2 = new System.Windows.Forms.RadioButton();
            this.radioButtonFreq3 = new System.Windows.Forms.RadioButton();
            this.radioButtonFreq4 = new System.Windows.Forms.RadioButton();
            this.radioButtonFreq5 = new System.Windows.Forms.RadioButton();
            this.radioButtonFreq6 = new System.Windows.Forms.RadioButton();
            this.labelFreq1 = new System.Windows.Forms.Label();
            this.numericUpDownFreqSet1 = new System.Windows.Forms.NumericUpDown();
            this.labelFreq2 = new System.Windows.Forms.Label();
            this.numericUpDownFreqSet2 = new System.Windows.Forms.NumericUpDown();
            this.labelFreq3 = new System.Windows.Forms.Label();
            this.numericUpDownFreqSet3 = new System.Windows.Forms.NumericUpDown();
            this.labelFreq4 = new System.Windows.Forms.Label();
            this.numericUpDownFreqSet4 = new System.Windows.Forms.NumericUpDown();
            this.labelFreq5 = new System.Windows.Forms.Label();
            this.numericUpDownFreqSet5 = new System.Windows.Forms.NumericUpDown();
            this.labelFreq6 = new System.Windows.Forms.Label();
            this.numericUpDownFreqSet6 = new System.Windows.Forms.NumericUpDown();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelDeviceNumber = new System.Windows.Forms.Label();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.labelDataBit = new System.Windows.Forms.Label();
            this.labelParity = new System.Windows.Forms.Label();
            this.labelStopBit = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.numericUpDownDeviceNumber = new System.Windows.Forms.NumericUpDown();
            this.domainUpDownBaudRate = new System.Windows.Forms.DomainUpDown();
            this.numericUpDownDataBit = new System.Windows.Forms.NumericUpDown();
            this.domainUpDownParity = new System.Windows.Forms.DomainUpDown();
            this.numericUpDownStopBit = new System.Windows.Forms.NumericUpDown();
            this.labelConnected = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.buttonBotMonitoringOn = new System.Windows.Forms.Button();
            this.buttonBotOn = new System.Windows.Forms.Button();
            this.buttonBotOff = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownF1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownT1 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownF2 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownT2 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownF3 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownT3 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownF4 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownT4 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownF5 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownT5 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownF6 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownT6 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownF7 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDownT7 = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDownF8 = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownT8 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDownF9 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDownT9 = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.numericUpDownF10 = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownT10 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCyclePLC = new System.Windows.Forms.CheckBox();
            this.buttonStartPLC1 = new System.Windows.Forms.Button();
            this.buttonStopPLC1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSensorRange = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownPressureSet = new System.Windows.Forms.NumericUpDown();
            this.buttonPressureSet = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBoxPressureH1 = new System.Windows.Forms.ComboBox();
            this.comboBoxPressureM1 = new System.Windows.Forms.ComboBox();
            this.numericUpDownPressure1 = new System.Windows.Forms.NumericUpDown();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.comboBoxPressureH2 = new System.Windows.Forms.ComboBox();
            this.comboBoxPressureM2 = new System.Windows.Forms.ComboBox();
            this.numericUpDownPressure2 = new System.Windows.Forms.NumericUpDown();
            this.buttonPressureTimeSet = new System.Windows.Forms.Button();
            this.buttonPressureTimeCancel = new System.Windows.Forms.Button();
            this.labelParameter = new System.Windows.Forms.Label();
            this.comboBoxParameterSym1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxParameterSym2 = new System.Windows.Forms.ComboBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.labelParameterName = new System.Windows.Forms.Label();
            this.labelParameterMainValue = new System.Windows.Forms.Label();
            this.textBoxParameterValues = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxParameterValue = new System.Windows.Forms.TextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.backgroundWorkerPLC = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPressureTime = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerBot = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerBotMonitoring = new System.ComponentModel.BackgroundWorker();
            this.timerIndication = new System.Windows.Forms.Timer(this.components);
            this.menuStripMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePult.SuspendLayout();
            this.tabPageSpeeds.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.tabPagePLK.SuspendLayout();
            this.tabPagePID.SuspendLayout();
            this.tabPageParameters.SuspendLayout();
            this.SuspendLayout();
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.помощьToolStripMenuItem});
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сохранитьНастройкиToolStripMenuItem,
            this.загрузитьНастройкиToolStripMenuItem,
            this.toolStripMenuItem1,
            this.ToolStripMenuItemExit});
            this.файлToolStripMenuItem.Text = "Файл";
            this.помощьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.справкаToolStripMenuItem,
            this.ToolStripMenuItemAbout});
            this.помощьToolStripMenuItem.Text = "Помощь";
            this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.установкаСоединенияToolStripMenuItem,
            this.вкладкаПультToolStripMenuItem,
            this.вкладкаСкоростиToolStripMenuItem,
            this.вкладкаПЛКToolStripMenuItem,
            this.вкладкаПИДToolStripMenuItem,
            this.вкладкаПараметрыToolStripMenuItem,
            this.telegramботToolStripMenuItem});
            this.справкаToolStripMenuItem.Text = "Справка";
            this.справкаToolStripMenuItem.Click += new System.EventHandler(this.справкаToolStripMenuItem_Click);
            this.сохранитьНастройкиToolStripMenuItem.Text = "Сохранить настройки";
            this.сохранитьНастройкиToolStripMenuItem.Click += new System.EventHandler(this.сохранитьНастройкиToolStripMenuItem_Click);
            this.загрузитьНастройкиToolStripMenuItem.Text = "Загрузить настройки";
            this.загрузитьНастройкиToolStripMenuItem.Click += new System.EventHandler(this.загрузитьНастройкиToolStripMenuItem_Click);
            this.ToolStripMenuItemExit.Text = "Выход";
            this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
            this.ToolStripMenuItemAbout.Text = "О программе";
            this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
            this.установкаСоединенияToolStripMenuItem.Text = "Начало работы";
            this.установкаСоединенияToolStripMenuItem.Click += new System.EventHandler(this.установкаСоединенияToolStripMenuItem_Click);
            this.вкладкаПультToolStripMenuItem.Text = "Вкладка Пульт";
            this.вкладкаПультToolStripMenuItem.Click += new System.EventHandler(this.вкладкаПультToolStripMenuItem_Click);
            this.вкладкаСкоростиToolStripMenuItem.Text = "Вкладка Скорости";
            this.вкладкаСкоростиToolStripMenuItem.Click += new System.EventHandler(this.вкладкаСкоростиToolStripMenuItem_Click);
            this.вкладкаПЛКToolStripMenuItem.Text = "Вкладка ПЛК";
            this.вкладкаПЛКToolStripMenuItem.Click += new System.EventHandler(this.вкладкаПЛКToolStripMenuItem_Click);
            this.вкладкаПИДToolStripMenuItem.Text = "Вкладка ПИД";
            this.вкладкаПИДToolStripMenuItem.Click += new System.EventHandler(this.вкладкаПИДToolStripMenuItem_Click);
            this.вкладкаПараметрыToolStripMenuItem.Text = "Вкладка Параметры";
            this.вкладкаПараметрыToolStripMenuItem.Click += new System.EventHandler(this.вкладкаПараметрыToolStripMenuItem_Click);
            this.telegramботToolStripMenuItem.Text = "Telegram-бот";
            this.telegramботToolStripMenuItem.Click += new System.EventHandler(this.telegramботToolStripMenuItem_Click);
            this.tabControlMain.Controls.Add(this.tabPagePult);
            this.tabControlMain.Controls.Add(this.tabPageSpeeds);
            this.tabControlMain.Controls.Add(this.tabPageSettings);
            this.tabControlMain.Controls.Add(this.tabPagePLK);
            this.tabControlMain.Controls.Add(this.tabPagePID);
            this.tabControlMain.Controls.Add(this.tabPageParameters);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.SelectedIndex = 0;
            this.tabPagePult.Controls.Add(this.labelDisplay);
            this.tabPagePult.Controls.Add(this.labelReverse);
            this.tabPagePult.Controls.Add(this.labelState);
            this.tabPagePult.Controls.Add(this.labelWorkF);
            this.tabPagePult.Controls.Add(this.labelSetF);
            this.tabPagePult.Controls.Add(this.labelOutU);
            this.tabPagePult.Controls.Add(this.labelOutI);
            this.tabPagePult.Controls.Add(this.domainUpDownStart);
            this.tabPagePult.Controls.Add(this.buttonStart);
            this.tabPagePult.Controls.Add(this.domainUpDownStop);
            this.tabPagePult.Controls.Add(this.buttonStop);
            this.tabPagePult.Controls.Add(this.buttonRev);
            this.tabPagePult.Controls.Add(this.numericUpDownF);
            this.tabPagePult.Controls.Add(this.buttonEnter);
            this.tabPagePult.Controls.Add(this.label27);
            this.tabPagePult.Controls.Add(this.radioButtonFreq1);
            this.tabPagePult.Controls.Add(this.radioButtonFreq2);
            this.tabPagePult.Controls.Add(this.radioButtonFreq3);
            this.tabPagePult.Controls.Add(this.radioButtonFreq4);
            this.tabPagePult.Controls.Add(this.radioButtonFreq5);
            this.tabPagePult.Controls.Add(this.radioButtonFreq6);
            this.tabPagePult.Text = "Пульт";
            this.tabPagePult.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePult.UseVisualStyleBackColor = true;
            this.tabPagePult.Click += new System.EventHandler(this.tabPagePult_Click);
            this.tabPageSpeeds.Controls.Add(this.labelFreq1);
            this.tabPageSpeeds.Controls.Add(this.numericUpDownFreqSet1);
            this.tabPageSpeeds.Controls.Add(this.labelFreq2);
            this.tabPageSpeeds.Controls.Add(this.numericUpDownFreqSet2);
            this.tabPageSpeeds.Controls.Add(this.labelFreq3);
            this.tabPageSpeeds.Controls.Add(this.numericUpDownFreqSet3);
            this.tabPageSpeeds.Controls.Add(this.labelFreq4);
            this.tabPageSpeeds.Controls.Add(this.numericUpDownFreqSet4);
            this.tabPageSpeeds.Controls.Add(this.labelFreq5);
            this.tabPageSpeeds.Controls.Add(this.numericUpDownFreqSet5);
            this.tabPageSpeeds.Controls.Add(this.labelFreq6);
            this.tabPageSpeeds.Controls.Add(this.numericUpDownFreqSet6);
            this.tabPageSpeeds.Text = "Скорости";
            this.tabPageSpeeds.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSpeeds.UseVisualStyleBackColor = true;
            this.tabPageSettings.Controls.Add(this.labelPort);
            this.tabPageSettings.Controls.Add(this.labelDeviceNumber);
            this.tabPageSettings.Controls.Add(this.labelBaudRate);
            this.tabPageSettings.Controls.Add(this.labelDataBit);
            this.tabPageSettings.Controls.Add(this.labelParity);
            this.tabPageSettings.Controls.Add(this.labelStopBit);
            this.tabPageSettings.Controls.Add(this.comboBoxPort);
            this.tabPageSettings.Controls.Add(this.numericUpDownDeviceNumber);
            this.tabPageSettings.Controls.Add(this.domainUpDownBaudRate);
            this.tabPageSettings.Controls.Add(this.numericUpDownDataBit);
            this.tabPageSettings.Controls.Add(this.domainUpDownParity);
            this.tabPageSettings.Controls.Add(this.numericUpDownStopBit);
            this.tabPageSettings.Controls.Add(this.labelConnected);
            this.tabPageSettings.Controls.Add(this.buttonConnect);
            this.tabPageSettings.Controls.Add(this.labelDevice);
            this.tabPageSettings.Controls.Add(this.labelModel);
            this.tabPageSettings.Controls.Add(this.label26);
            this.tabPageSettings.Controls.Add(this.buttonBotMonitoringOn);
            this.tabPageSettings.Controls.Add(this.buttonBotOn);
            this.tabPageSettings.Controls.Add(this.buttonBotOff);
            this.tabPageSettings.Text = "Настройки";
            this.tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettings.UseVisualStyleBackColor = true;
            this.tabPagePLK.Controls.Add(this.label5);
            this.tabPagePLK.Controls.Add(this.numericUpDownF1);
            this.tabPagePLK.Controls.Add(this.label6);
            this.tabPagePLK.Controls.Add(this.numericUpDownT1);
            this.tabPagePLK.Controls.Add(this.label7);
            this.tabPagePLK.Controls.Add(this.numericUpDownF2);
            this.tabPagePLK.Controls.Add(this.label8);
            this.tabPagePLK.Controls.Add(this.numericUpDownT2);
            this.tabPagePLK.Controls.Add(this.label9);
            this.tabPagePLK.Controls.Add(this.numericUpDownF3);
            this.tabPagePLK.Controls.Add(this.label10);
            this.tabPagePLK.Controls.Add(this.numericUpDownT3);
            this.tabPagePLK.Controls.Add(this.label11);
            this.tabPagePLK.Controls.Add(this.numericUpDownF4);
            this.tabPagePLK.Controls.Add(this.label12);
            this.tabPagePLK.Controls.Add(this.numericUpDownT4);
            this.tabPagePLK.Controls.Add(this.label13);
            this.tabPagePLK.Controls.Add(this.numericUpDownF5);
            this.tabPagePLK.Controls.Add(this.label14);
            this.tabPagePLK.Controls.Add(this.numericUpDownT5);
            this.tabPagePLK.Controls.Add(this.label15);
            this.tabPagePLK.Controls.Add(this.numericUpDownF6);
            this.tabPagePLK.Controls.Add(this.label16);
            this.tabPagePLK.Controls.Add(this.numericUpDownT6);
            this.tabPagePLK.Controls.Add(this.label17);
            this.tabPagePLK.Controls.Add(this.numericUpDownF7);
            this.tabPagePLK.Controls.Add(this.label18);
            this.tabPagePLK.Controls.Add(this.numericUpDownT7);
            this.tabPagePLK.Controls.Add(this.label19);
            this.tabPagePLK.Controls.Add(this.numericUpDownF8);
            this.tabPagePLK.Controls.Add(this.label20);
            this.tabPagePLK.Controls.Add(this.numericUpDownT8);
            this.tabPagePLK.Controls.Add(this.label21);
            this.tabPagePLK.Controls.Add(this.numericUpDownF9);
            this.tabPagePLK.Controls.Add(this.label22);
            this.tabPagePLK.Controls.Add(this.numericUpDownT9);
            this.tabPagePLK.Controls.Add(this.label23);
            this.tabPagePLK.Controls.Add(this.numericUpDownF10);
            this.tabPagePLK.Controls.Add(this.label24);
            this.tabPagePLK.Controls.Add(this.numericUpDownT10);
            this.tabPagePLK.Controls.Add(this.checkBoxCyclePLC);
            this.tabPagePLK.Controls.Add(this.buttonStartPLC1);
            this.tabPagePLK.Controls.Add(this.buttonStopPLC1);
            this.tabPagePLK.Text = "ПЛК";
            this.tabPagePLK.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePLK.UseVisualStyleBackColor = true;
            this.tabPagePID.Controls.Add(this.label3);
            this.tabPagePID.Controls.Add(this.comboBoxSensorRange);
            this.tabPagePID.Controls.Add(this.label4);
            this.tabPagePID.Controls.Add(this.numericUpDownPressureSet);
            this.tabPagePID.Controls.Add(this.buttonPressureSet);
            this.tabPagePID.Controls.Add(this.label25);
            this.tabPagePID.Controls.Add(this.textBox1);
            this.tabPagePID.Controls.Add(this.comboBoxPressureH1);
            this.tabPagePID.Controls.Add(this.comboBoxPressureM1);
            this.tabPagePID.Controls.Add(this.numericUpDownPressure1);
            this.tabPagePID.Controls.Add(this.textBox2);
            this.tabPagePID.Controls.Add(this.comboBoxPressureH2);
            this.tabPagePID.Controls.Add(this.comboBoxPressureM2);
            this.tabPagePID.Controls.Add(this.numericUpDownPressure2);
            this.tabPagePID.Controls.Add(this.buttonPressureTimeSet);
            this.tabPagePID.Controls.Add(this.buttonPressureTimeCancel);
            this.tabPagePID.Text = "ПИД";
            this.tabPagePID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePID.UseVisualStyleBackColor = true;
            this.tabPageParameters.Controls.Add(this.labelParameter);
            this.tabPageParameters.Controls.Add(this.comboBoxParameterSym1);
            this.tabPageParameters.Controls.Add(this.label2);
            this.tabPageParameters.Controls.Add(this.comboBoxParameterSym2);
            this.tabPageParameters.Controls.Add(this.buttonRead);
            this.tabPageParameters.Controls.Add(this.labelParameterName);
            this.tabPageParameters.Controls.Add(this.labelParameterMainValue);
            this.tabPageParameters.Controls.Add(this.textBoxParameterValues);
            this.tabPageParameters.Controls.Add(this.label1);
            this.tabPageParameters.Controls.Add(this.textBoxParameterValue);
            this.tabPageParameters.Controls.Add(this.buttonWrite);
            this.tabPageParameters.Text = "Параметры";
            this.tabPageParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParameters.UseVisualStyleBackColor = true;
            this.tabPageParameters.Click += new System.EventHandler(this.tabPageParameters_Click);
            this.labelDisplay.Location = new System.Drawing.Point(10, 10);
            this.labelDisplay.Text = "Дисплей";
            this.labelDisplay.Size = new System.Drawing.Size(180, 20);
            this.labelReverse.Location = new System.Drawing.Point(200, 10);
            this.labelReverse.Text = "";
            this.labelReverse.Size = new System.Drawing.Size(80, 20);
            this.labelReverse.BackColor = System.Drawing.Color.White;
            this.labelReverse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelState.Location = new System.Drawing.Point(10, 40);
            this.labelState.Text = "";
            this.labelState.Size = new System.Drawing.Size(300, 20);
            this.labelWorkF.Location = new System.Drawing.Point(10, 64);
            this.labelWorkF.Text = "";
            this.labelWorkF.Size = new System.Drawing.Size(300, 20);
            this.labelSetF.Location = new System.Drawing.Point(10, 88);
            this.labelSetF.Text = "";
            this.labelSetF.Size = new System.Drawing.Size(300, 20);
            this.labelOutU.Location = new System.Drawing.Point(10, 112);
            this.labelOutU.Text = "";
            this.labelOutU.Size = new System.Drawing.Size(300, 20);
            this.labelOutI.Location = new System.Drawing.Point(10, 136);
            this.labelOutI.Text = "";
            this.labelOutI.Size = new System.Drawing.Size(300, 20);
            this.domainUpDownStart.Location = new System.Drawing.Point(330, 10);
            this.domainUpDownStart.Size = new System.Drawing.Size(150, 20);
            this.domainUpDownStart.Items.Add("Вращение ВПЕРЕД");
            this.domainUpDownStart.Items.Add("Вращение НАЗАД");
            this.domainUpDownStart.Items.Add("ШАГ вперед");
            this.domainUpDownStart.Items.Add("ШАГ назад");
            this.domainUpDownStart.ReadOnly = true;
            this.domainUpDownStart.Text = "Вращение ВПЕРЕД";
            this.buttonStart.Location = new System.Drawing.Point(330, 36);
            this.buttonStart.Size = new System.Drawing.Size(150, 28);
            this.buttonStart.Text = "СТАРТ";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            this.domainUpDownStop.Location = new System.Drawing.Point(330, 76);
            this.domainUpDownStop.Size = new System.Drawing.Size(150, 20);
            this.domainUpDownStop.Items.Add("Плавный останов");
            this.domainUpDownStop.Items.Add("Останов выбегом");
            this.domainUpDownStop.Items.Add("Сброс ошибки");
            this.domainUpDownStop.ReadOnly = true;
            this.domainUpDownStop.Text = "Плавный останов";
            this.buttonStop.Location = new System.Drawing.Point(330, 102);
            this.buttonStop.Size = new System.Drawing.Size(150, 28);
            this.buttonStop.Text = "СТОП";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonRev.Location = new System.Drawing.Point(330, 142);
            this.buttonRev.Size = new System.Drawing.Size(150, 28);
            this.buttonRev.Text = "РЕВЕРС";
            this.buttonRev.UseVisualStyleBackColor = true;
            this.buttonRev.Click += new System.EventHandler(this.buttonRev_Click);
            this.numericUpDownF.Location = new System.Drawing.Point(10, 166);
            this.numericUpDownF.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownF.DecimalPlaces = 2;
            this.numericUpDownF.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF.ValueChanged += new System.EventHandler(this.numericUpDownF_ValueChanged);
            this.buttonEnter.Location = new System.Drawing.Point(110, 163);
            this.buttonEnter.Size = new System.Drawing.Size(100, 28);
            this.buttonEnter.Text = "ЗАДАТЬ";
            this.buttonEnter.UseVisualStyleBackColor = true;
            this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
            this.label27.Location = new System.Drawing.Point(10, 205);
            this.label27.Text = "Предустановленные скорости";
            this.label27.AutoSize = true;
            this.radioButtonFreq1.Location = new System.Drawing.Point(10, 230);
            this.radioButtonFreq1.Size = new System.Drawing.Size(50, 24);
            this.radioButtonFreq1.Text = "1";
            this.radioButtonFreq1.UseVisualStyleBackColor = true;
            this.radioButtonFreq1.CheckedChanged += new System.EventHandler(this.radioButtonFreq1_CheckedChanged);
            this.radioButtonFreq2.Location = new System.Drawing.Point(65, 230);
            this.radioButtonFreq2.Size = new System.Drawing.Size(50, 24);
            this.radioButtonFreq2.Text = "2";
            this.radioButtonFreq2.UseVisualStyleBackColor = true;
            this.radioButtonFreq2.CheckedChanged += new System.EventHandler(this.radioButtonFreq2_CheckedChanged);
            this.radioButtonFreq3.Location = new System.Drawing.Point(120, 230);
            this.radioButtonFreq3.Size = new System.Drawing.Size(50, 24);
            this.radioButtonFreq3.Text = "3";
            this.radioButtonFreq3.UseVisualStyleBackColor = true;
            this.radioButtonFreq3.CheckedChanged += new System.EventHandler(this.radioButtonFreq3_CheckedChanged);
            this.radioButtonFreq4.Location = new System.Drawing.Point(175, 230);
            this.radioButtonFreq4.Size = new System.Drawing.Size(50, 24);
            this.radioButtonFreq4.Text = "4";
            this.radioButtonFreq4.UseVisualStyleBackColor = true;
            this.radioButtonFreq4.CheckedChanged += new System.EventHandler(this.radioButtonFreq4_CheckedChanged);
            this.radioButtonFreq5.Location = new System.Drawing.Point(230, 230);
            this.radioButtonFreq5.Size = new System.Drawing.Size(50, 24);
            this.radioButtonFreq5.Text = "5";
            this.radioButtonFreq5.UseVisualStyleBackColor = true;
            this.radioButtonFreq5.CheckedChanged += new System.EventHandler(this.radioButtonFreq5_CheckedChanged);
            this.radioButtonFreq6.Location = new System.Drawing.Point(285, 230);
            this.radioButtonFreq6.Size = new System.Drawing.Size(50, 24);
            this.radioButtonFreq6.Text = "6";
            this.radioButtonFreq6.UseVisualStyleBackColor = true;
            this.radioButtonFreq6.CheckedChanged += new System.EventHandler(this.radioButtonFreq6_CheckedChanged);
            this.labelFreq1.Location = new System.Drawing.Point(10, 15);
            this.labelFreq1.Text = "Скорость 1, Гц";
            this.labelFreq1.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownFreqSet1.Location = new System.Drawing.Point(130, 12);
            this.numericUpDownFreqSet1.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFreqSet1.DecimalPlaces = 2;
            this.numericUpDownFreqSet1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFreqSet1.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownFreqSet1.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownFreqSet1.ValueChanged += new System.EventHandler(this.numericUpDownFreqSet1_ValueChanged);
            this.labelFreq2.Location = new System.Drawing.Point(10, 45);
            this.labelFreq2.Text = "Скорость 2, Гц";
            this.labelFreq2.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownFreqSet2.Location = new System.Drawing.Point(130, 42);
            this.numericUpDownFreqSet2.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFreqSet2.DecimalPlaces = 2;
            this.numericUpDownFreqSet2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFreqSet2.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownFreqSet2.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownFreqSet2.ValueChanged += new System.EventHandler(this.numericUpDownFreqSet2_ValueChanged);
            this.labelFreq3.Location = new System.Drawing.Point(10, 75);
            this.labelFreq3.Text = "Скорость 3, Гц";
            this.labelFreq3.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownFreqSet3.Location = new System.Drawing.Point(130, 72);
            this.numericUpDownFreqSet3.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFreqSet3.DecimalPlaces = 2;
            this.numericUpDownFreqSet3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFreqSet3.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownFreqSet3.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownFreqSet3.ValueChanged += new System.EventHandler(this.numericUpDownFreqSet3_ValueChanged);
            this.labelFreq4.Location = new System.Drawing.Point(10, 105);
            this.labelFreq4.Text = "Скорость 4, Гц";
            this.labelFreq4.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownFreqSet4.Location = new System.Drawing.Point(130, 102);
            this.numericUpDownFreqSet4.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFreqSet4.DecimalPlaces = 2;
            this.numericUpDownFreqSet4.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFreqSet4.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownFreqSet4.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownFreqSet4.ValueChanged += new System.EventHandler(this.numericUpDownFreqSet4_ValueChanged);
            this.labelFreq5.Location = new System.Drawing.Point(10, 135);
            this.labelFreq5.Text = "Скорость 5, Гц";
            this.labelFreq5.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownFreqSet5.Location = new System.Drawing.Point(130, 132);
            this.numericUpDownFreqSet5.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFreqSet5.DecimalPlaces = 2;
            this.numericUpDownFreqSet5.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFreqSet5.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownFreqSet5.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownFreqSet5.ValueChanged += new System.EventHandler(this.numericUpDownFreqSet5_ValueChanged);
            this.labelFreq6.Location = new System.Drawing.Point(10, 165);
            this.labelFreq6.Text = "Скорость 6, Гц";
            this.labelFreq6.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownFreqSet6.Location = new System.Drawing.Point(130, 162);
            this.numericUpDownFreqSet6.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFreqSet6.DecimalPlaces = 2;
            this.numericUpDownFreqSet6.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFreqSet6.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownFreqSet6.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownFreqSet6.ValueChanged += new System.EventHandler(this.numericUpDownFreqSet6_ValueChanged);
            this.labelPort.Location = new System.Drawing.Point(10, 15);
            this.labelPort.Text = "Порт";
            this.labelPort.Size = new System.Drawing.Size(130, 20);
            this.labelDeviceNumber.Location = new System.Drawing.Point(10, 45);
            this.labelDeviceNumber.Text = "Номер устройства";
            this.labelDeviceNumber.Size = new System.Drawing.Size(130, 20);
            this.labelBaudRate.Location = new System.Drawing.Point(10, 75);
            this.labelBaudRate.Text = "Скорость, бод";
            this.labelBaudRate.Size = new System.Drawing.Size(130, 20);
            this.labelDataBit.Location = new System.Drawing.Point(10, 105);
            this.labelDataBit.Text = "Биты данных";
            this.labelDataBit.Size = new System.Drawing.Size(130, 20);
            this.labelParity.Location = new System.Drawing.Point(10, 135);
            this.labelParity.Text = "Контроль четности";
            this.labelParity.Size = new System.Drawing.Size(130, 20);
            this.labelStopBit.Location = new System.Drawing.Point(10, 165);
            this.labelStopBit.Text = "Стоповые биты";
            this.labelStopBit.Size = new System.Drawing.Size(130, 20);
            this.comboBoxPort.Location = new System.Drawing.Point(150, 12);
            this.comboBoxPort.Size = new System.Drawing.Size(150, 21);
            this.comboBoxPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            this.numericUpDownDeviceNumber.Location = new System.Drawing.Point(150, 42);
            this.numericUpDownDeviceNumber.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownDeviceNumber.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDownDeviceNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDeviceNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDeviceNumber.ValueChanged += new System.EventHandler(this.numericUpDownDeviceNumber_ValueChanged);
            this.domainUpDownBaudRate.Location = new System.Drawing.Point(150, 72);
            this.domainUpDownBaudRate.Size = new System.Drawing.Size(150, 20);
            this.domainUpDownBaudRate.Items.Add("1200");
            this.domainUpDownBaudRate.Items.Add("2400");
            this.domainUpDownBaudRate.Items.Add("4800");
            this.domainUpDownBaudRate.Items.Add("9600");
            this.domainUpDownBaudRate.Items.Add("19200");
            this.domainUpDownBaudRate.Items.Add("38400");
            this.domainUpDownBaudRate.Items.Add("57600");
            this.domainUpDownBaudRate.Items.Add("115200");
            this.domainUpDownBaudRate.ReadOnly = true;
            this.domainUpDownBaudRate.Text = "9600";
            this.domainUpDownBaudRate.SelectedItemChanged += new System.EventHandler(this.domainUpDownBaudRate_SelectedItemChanged);
            this.numericUpDownDataBit.Location = new System.Drawing.Point(150, 102);
            this.numericUpDownDataBit.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownDataBit.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownDataBit.Minimum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDownDataBit.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownDataBit.ValueChanged += new System.EventHandler(this.numericUpDownDataBit_ValueChanged);
            this.domainUpDownParity.Location = new System.Drawing.Point(150, 132);
            this.domainUpDownParity.Size = new System.Drawing.Size(150, 20);
            this.domainUpDownParity.Items.Add("Без проверки");
            this.domainUpDownParity.Items.Add("На четность");
            this.domainUpDownParity.Items.Add("На нечетность");
            this.domainUpDownParity.ReadOnly = true;
            this.domainUpDownParity.Text = "Без проверки";
            this.domainUpDownParity.SelectedItemChanged += new System.EventHandler(this.domainUpDownParity_SelectedItemChanged);
            this.numericUpDownStopBit.Location = new System.Drawing.Point(150, 162);
            this.numericUpDownStopBit.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownStopBit.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownStopBit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStopBit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStopBit.ValueChanged += new System.EventHandler(this.numericUpDownStopBit_ValueChanged);
            this.labelConnected.Location = new System.Drawing.Point(10, 203);
            this.labelConnected.Text = "";
            this.labelConnected.Size = new System.Drawing.Size(130, 24);
            this.labelConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonConnect.Location = new System.Drawing.Point(150, 200);
            this.buttonConnect.Size = new System.Drawing.Size(150, 28);
            this.buttonConnect.Text = "ПОДКЛЮЧИТЬ";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            this.labelDevice.Location = new System.Drawing.Point(10, 240);
            this.labelDevice.Text = "Модель";
            this.labelDevice.Size = new System.Drawing.Size(130, 20);
            this.labelModel.Location = new System.Drawing.Point(150, 240);
            this.labelModel.Text = "";
            this.labelModel.Size = new System.Drawing.Size(150, 20);
            this.label26.Location = new System.Drawing.Point(340, 15);
            this.label26.Text = "Telegram-бот";
            this.label26.Size = new System.Drawing.Size(150, 20);
            this.buttonBotMonitoringOn.Location = new System.Drawing.Point(340, 40);
            this.buttonBotMonitoringOn.Size = new System.Drawing.Size(150, 28);
            this.buttonBotMonitoringOn.Text = "Мониторинг";
            this.buttonBotMonitoringOn.UseVisualStyleBackColor = true;
            this.buttonBotMonitoringOn.Click += new System.EventHandler(this.buttonBotMonitoringOn_Click);
            this.buttonBotOn.Location = new System.Drawing.Point(340, 75);
            this.buttonBotOn.Size = new System.Drawing.Size(150, 28);
            this.buttonBotOn.Text = "Управление";
            this.buttonBotOn.UseVisualStyleBackColor = true;
            this.buttonBotOn.Click += new System.EventHandler(this.buttonBotOn_Click);
            this.buttonBotOff.Location = new System.Drawing.Point(340, 110);
            this.buttonBotOff.Size = new System.Drawing.Size(150, 28);
            this.buttonBotOff.Text = "Выключить";
            this.buttonBotOff.UseVisualStyleBackColor = true;
            this.buttonBotOff.Click += new System.EventHandler(this.buttonBotOff_Click);
            this.label5.Location = new System.Drawing.Point(10, 18);
            this.label5.Text = "1. Частота, Гц";
            this.label5.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF1.Location = new System.Drawing.Point(118, 15);
            this.numericUpDownF1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF1.DecimalPlaces = 2;
            this.numericUpDownF1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF1.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF1.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF1.ValueChanged += new System.EventHandler(this.numericUpDownF1_ValueChanged);
            this.label6.Location = new System.Drawing.Point(202, 18);
            this.label6.Text = "Время, с";
            this.label6.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT1.Location = new System.Drawing.Point(257, 15);
            this.numericUpDownT1.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT1.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT1.ValueChanged += new System.EventHandler(this.numericUpDownT1_ValueChanged);
            this.label7.Location = new System.Drawing.Point(10, 48);
            this.label7.Text = "2. Частота, Гц";
            this.label7.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF2.Location = new System.Drawing.Point(118, 45);
            this.numericUpDownF2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF2.DecimalPlaces = 2;
            this.numericUpDownF2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF2.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF2.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF2.ValueChanged += new System.EventHandler(this.numericUpDownF2_ValueChanged);
            this.label8.Location = new System.Drawing.Point(202, 48);
            this.label8.Text = "Время, с";
            this.label8.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT2.Location = new System.Drawing.Point(257, 45);
            this.numericUpDownT2.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT2.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT2.ValueChanged += new System.EventHandler(this.numericUpDownT2_ValueChanged);
            this.label9.Location = new System.Drawing.Point(10, 78);
            this.label9.Text = "3. Частота, Гц";
            this.label9.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF3.Location = new System.Drawing.Point(118, 75);
            this.numericUpDownF3.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF3.DecimalPlaces = 2;
            this.numericUpDownF3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF3.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF3.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF3.ValueChanged += new System.EventHandler(this.numericUpDownF3_ValueChanged);
            this.label10.Location = new System.Drawing.Point(202, 78);
            this.label10.Text = "Время, с";
            this.label10.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT3.Location = new System.Drawing.Point(257, 75);
            this.numericUpDownT3.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT3.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT3.ValueChanged += new System.EventHandler(this.numericUpDownT3_ValueChanged);
            this.label11.Location = new System.Drawing.Point(10, 108);
            this.label11.Text = "4. Частота, Гц";
            this.label11.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF4.Location = new System.Drawing.Point(118, 105);
            this.numericUpDownF4.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF4.DecimalPlaces = 2;
            this.numericUpDownF4.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF4.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF4.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF4.ValueChanged += new System.EventHandler(this.numericUpDownF4_ValueChanged);
            this.label12.Location = new System.Drawing.Point(202, 108);
            this.label12.Text = "Время, с";
            this.label12.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT4.Location = new System.Drawing.Point(257, 105);
            this.numericUpDownT4.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT4.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT4.ValueChanged += new System.EventHandler(this.numericUpDownT4_ValueChanged);
            this.label13.Location = new System.Drawing.Point(10, 138);
            this.label13.Text = "5. Частота, Гц";
            this.label13.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF5.Location = new System.Drawing.Point(118, 135);
            this.numericUpDownF5.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF5.DecimalPlaces = 2;
            this.numericUpDownF5.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF5.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF5.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF5.ValueChanged += new System.EventHandler(this.numericUpDownF5_ValueChanged);
            this.label14.Location = new System.Drawing.Point(202, 138);
            this.label14.Text = "Время, с";
            this.label14.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT5.Location = new System.Drawing.Point(257, 135);
            this.numericUpDownT5.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT5.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT5.ValueChanged += new System.EventHandler(this.numericUpDownT5_ValueChanged);
            this.label15.Location = new System.Drawing.Point(328, 18);
            this.label15.Text = "6. Частота, Гц";
            this.label15.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF6.Location = new System.Drawing.Point(436, 15);
            this.numericUpDownF6.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF6.DecimalPlaces = 2;
            this.numericUpDownF6.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF6.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF6.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF6.ValueChanged += new System.EventHandler(this.numericUpDownF6_ValueChanged);
            this.label16.Location = new System.Drawing.Point(520, 18);
            this.label16.Text = "Время, с";
            this.label16.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT6.Location = new System.Drawing.Point(575, 15);
            this.numericUpDownT6.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT6.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT6.ValueChanged += new System.EventHandler(this.numericUpDownT6_ValueChanged);
            this.label17.Location = new System.Drawing.Point(328, 48);
            this.label17.Text = "7. Частота, Гц";
            this.label17.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF7.Location = new System.Drawing.Point(436, 45);
            this.numericUpDownF7.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF7.DecimalPlaces = 2;
            this.numericUpDownF7.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF7.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF7.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF7.ValueChanged += new System.EventHandler(this.numericUpDownF7_ValueChanged);
            this.label18.Location = new System.Drawing.Point(520, 48);
            this.label18.Text = "Время, с";
            this.label18.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT7.Location = new System.Drawing.Point(575, 45);
            this.numericUpDownT7.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT7.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT7.ValueChanged += new System.EventHandler(this.numericUpDownT7_ValueChanged);
            this.label19.Location = new System.Drawing.Point(328, 78);
            this.label19.Text = "8. Частота, Гц";
            this.label19.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF8.Location = new System.Drawing.Point(436, 75);
            this.numericUpDownF8.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF8.DecimalPlaces = 2;
            this.numericUpDownF8.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF8.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF8.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF8.ValueChanged += new System.EventHandler(this.numericUpDownF8_ValueChanged);
            this.label20.Location = new System.Drawing.Point(520, 78);
            this.label20.Text = "Время, с";
            this.label20.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT8.Location = new System.Drawing.Point(575, 75);
            this.numericUpDownT8.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT8.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT8.ValueChanged += new System.EventHandler(this.numericUpDownT8_ValueChanged);
            this.label21.Location = new System.Drawing.Point(328, 108);
            this.label21.Text = "9. Частота, Гц";
            this.label21.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF9.Location = new System.Drawing.Point(436, 105);
            this.numericUpDownF9.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF9.DecimalPlaces = 2;
            this.numericUpDownF9.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF9.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF9.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF9.ValueChanged += new System.EventHandler(this.numericUpDownF9_ValueChanged);
            this.label22.Location = new System.Drawing.Point(520, 108);
            this.label22.Text = "Время, с";
            this.label22.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT9.Location = new System.Drawing.Point(575, 105);
            this.numericUpDownT9.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT9.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT9.ValueChanged += new System.EventHandler(this.numericUpDownT9_ValueChanged);
            this.label23.Location = new System.Drawing.Point(328, 138);
            this.label23.Text = "10. Частота, Гц";
            this.label23.Size = new System.Drawing.Size(108, 20);
            this.numericUpDownF10.Location = new System.Drawing.Point(436, 135);
            this.numericUpDownF10.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownF10.DecimalPlaces = 2;
            this.numericUpDownF10.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownF10.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownF10.Minimum = new decimal(new int[] { 65000, 0, 0, -2147483648 });
            this.numericUpDownF10.ValueChanged += new System.EventHandler(this.numericUpDownF10_ValueChanged);
            this.label24.Location = new System.Drawing.Point(520, 138);
            this.label24.Text = "Время, с";
            this.label24.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT10.Location = new System.Drawing.Point(575, 135);
            this.numericUpDownT10.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownT10.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownT10.ValueChanged += new System.EventHandler(this.numericUpDownT10_ValueChanged);
            this.checkBoxCyclePLC.Location = new System.Drawing.Point(10, 175);
            this.checkBoxCyclePLC.Size = new System.Drawing.Size(150, 24);
            this.checkBoxCyclePLC.Text = "Повторять цикл";
            this.checkBoxCyclePLC.UseVisualStyleBackColor = true;
            this.buttonStartPLC1.Location = new System.Drawing.Point(170, 173);
            this.buttonStartPLC1.Size = new System.Drawing.Size(120, 28);
            this.buttonStartPLC1.Text = "Пуск";
            this.buttonStartPLC1.UseVisualStyleBackColor = true;
            this.buttonStartPLC1.Click += new System.EventHandler(this.buttonStartPLC1_Click);
            this.buttonStopPLC1.Location = new System.Drawing.Point(300, 173);
            this.buttonStopPLC1.Size = new System.Drawing.Size(120, 28);
            this.buttonStopPLC1.Text = "Остановить";
            this.buttonStopPLC1.UseVisualStyleBackColor = true;
            this.buttonStopPLC1.Click += new System.EventHandler(this.buttonStopPLC1_Click);
            this.label3.Location = new System.Drawing.Point(10, 15);
            this.label3.Text = "Диапазон датчика";
            this.label3.Size = new System.Drawing.Size(170, 20);
            this.comboBoxSensorRange.Location = new System.Drawing.Point(190, 12);
            this.comboBoxSensorRange.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSensorRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensorRange.Items.AddRange(new object[] {
            "0 - 6 бар",
            "0 - 10 бар",
            "0 - 16 бар",
            "0 - 25 бар"});
            this.label4.Location = new System.Drawing.Point(10, 45);
            this.label4.Text = "Задание давления, атм";
            this.label4.Size = new System.Drawing.Size(170, 20);
            this.numericUpDownPressureSet.Location = new System.Drawing.Point(190, 42);
            this.numericUpDownPressureSet.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPressureSet.DecimalPlaces = 1;
            this.numericUpDownPressureSet.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownPressureSet.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.numericUpDownPressureSet.ValueChanged += new System.EventHandler(this.numericUpDownPressureSet_ValueChanged);
            this.buttonPressureSet.Location = new System.Drawing.Point(330, 40);
            this.buttonPressureSet.Size = new System.Drawing.Size(120, 28);
            this.buttonPressureSet.Text = "УСТАНОВИТЬ";
            this.buttonPressureSet.UseVisualStyleBackColor = true;
            this.buttonPressureSet.Click += new System.EventHandler(this.buttonPressureSet_Click);
            this.label25.Location = new System.Drawing.Point(10, 90);
            this.label25.Text = "Задание давления по времени";
            this.label25.Size = new System.Drawing.Size(300, 20);
            this.textBox1.Location = new System.Drawing.Point(10, 115);
            this.textBox1.Size = new System.Drawing.Size(170, 20);
            this.textBox1.ReadOnly = true;
            this.textBox1.Text = "Время 1, давление 1, атм";
            this.comboBoxPressureH1.Location = new System.Drawing.Point(190, 115);
            this.comboBoxPressureH1.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPressureH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPressureH1.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBoxPressureH1.SelectedIndex = 0;
            this.comboBoxPressureM1.Location = new System.Drawing.Point(250, 115);
            this.comboBoxPressureM1.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPressureM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPressureM1.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59"});
            this.comboBoxPressureM1.SelectedIndex = 0;
            this.numericUpDownPressure1.Location = new System.Drawing.Point(315, 115);
            this.numericUpDownPressure1.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPressure1.DecimalPlaces = 1;
            this.numericUpDownPressure1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownPressure1.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.numericUpDownPressure1.ValueChanged += new System.EventHandler(this.numericUpDownPressure1_ValueChanged);
            this.textBox2.Location = new System.Drawing.Point(10, 145);
            this.textBox2.Size = new System.Drawing.Size(170, 20);
            this.textBox2.ReadOnly = true;
            this.textBox2.Text = "Время 2, давление 2, атм";
            this.comboBoxPressureH2.Location = new System.Drawing.Point(190, 145);
            this.comboBoxPressureH2.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPressureH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPressureH2.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBoxPressureH2.SelectedIndex = 0;
            this.comboBoxPressureM2.Location = new System.Drawing.Point(250, 145);
            this.comboBoxPressureM2.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPressureM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPressureM2.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59"});
            this.comboBoxPressureM2.SelectedIndex = 0;
            this.numericUpDownPressure2.Location = new System.Drawing.Point(315, 145);
            this.numericUpDownPressure2.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPressure2.DecimalPlaces = 1;
            this.numericUpDownPressure2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownPressure2.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.numericUpDownPressure2.ValueChanged += new System.EventHandler(this.numericUpDownPressure2_ValueChanged);
            this.buttonPressureTimeSet.Location = new System.Drawing.Point(10, 180);
            this.buttonPressureTimeSet.Size = new System.Drawing.Size(120, 28);
            this.buttonPressureTimeSet.Text = "Установить";
            this.buttonPressureTimeSet.UseVisualStyleBackColor = true;
            this.buttonPressureTimeSet.Click += new System.EventHandler(this.buttonPressureTimeSet_Click);
            this.buttonPressureTimeCancel.Location = new System.Drawing.Point(140, 180);
            this.buttonPressureTimeCancel.Size = new System.Drawing.Size(120, 28);
            this.buttonPressureTimeCancel.Text = "Отменить";
            this.buttonPressureTimeCancel.UseVisualStyleBackColor = true;
            this.buttonPressureTimeCancel.Click += new System.EventHandler(this.buttonPressureTimeCancel_Click);
            this.labelParameter.Location = new System.Drawing.Point(10, 15);
            this.labelParameter.Text = "Параметр";
            this.labelParameter.Size = new System.Drawing.Size(80, 20);
            this.comboBoxParameterSym1.Location = new System.Drawing.Point(90, 12);
            this.comboBoxParameterSym1.Size = new System.Drawing.Size(60, 21);
            this.comboBoxParameterSym1.Items.AddRange(new object[] {
            "P0",
            "P1",
            "P2",
            "P9"});
            this.label2.Location = new System.Drawing.Point(152, 15);
            this.label2.Text = ".";
            this.label2.Size = new System.Drawing.Size(12, 20);
            this.comboBoxParameterSym2.Location = new System.Drawing.Point(165, 12);
            this.comboBoxParameterSym2.Size = new System.Drawing.Size(60, 21);
            this.comboBoxParameterSym2.Items.AddRange(new object[] {
            "00",
            "01",
            "03",
            "04",
            "07",
            "15",
            "16",
            "18"});
            this.buttonRead.Location = new System.Drawing.Point(240, 10);
            this.buttonRead.Size = new System.Drawing.Size(120, 28);
            this.buttonRead.Text = "Считать";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            this.labelParameterName.Location = new System.Drawing.Point(10, 50);
            this.labelParameterName.Text = "";
            this.labelParameterName.Size = new System.Drawing.Size(560, 20);
            this.labelParameterMainValue.Location = new System.Drawing.Point(10, 75);
            this.labelParameterMainValue.Text = "";
            this.labelParameterMainValue.Size = new System.Drawing.Size(560, 20);
            this.textBoxParameterValues.Location = new System.Drawing.Point(10, 100);
            this.textBoxParameterValues.Size = new System.Drawing.Size(560, 20);
            this.textBoxParameterValues.ReadOnly = true;
            this.label1.Location = new System.Drawing.Point(10, 138);
            this.label1.Text = "Значение";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.textBoxParameterValue.Location = new System.Drawing.Point(90, 135);
            this.textBoxParameterValue.Size = new System.Drawing.Size(135, 20);
            this.buttonWrite.Location = new System.Drawing.Point(240, 133);
            this.buttonWrite.Size = new System.Drawing.Size(120, 28);
            this.buttonWrite.Text = "Записать";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            this.backgroundWorkerPLC.WorkerSupportsCancellation = true;
            this.backgroundWorkerPLC.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPLC_DoWork);
            this.backgroundWorkerPLC.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPLC_RunWorkerCompleted);
            this.backgroundWorkerPressureTime.WorkerSupportsCancellation = true;
            this.backgroundWorkerPressureTime.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPressureTime_DoWork);
            this.backgroundWorkerBot.WorkerSupportsCancellation = true;
            this.backgroundWorkerBot.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerBot_DoWork);
            this.backgroundWorkerBotMonitoring.WorkerSupportsCancellation = true;
            this.backgroundWorkerBotMonitoring.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerBotMonitoring_DoWork);
            this.timerIndication.Interval = 1000;
            this.timerIndication.Tick += new System.EventHandler(this.timerIndication_Tick);
            this.ClientSize = new System.Drawing.Size(640, 330);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Text = "ES Modbus";
            this.Load += new System.EventHandler(this.Form_ES_Modbus_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePult.ResumeLayout(false);
            this.tabPagePult.PerformLayout();
            this.tabPageSpeeds.ResumeLayout(false);
            this.tabPageSpeeds.PerformLayout();
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            this.tabPagePLK.ResumeLayout(false);
            this.tabPagePLK.PerformLayout();
            this.tabPagePID.ResumeLayout(false);
            this.tabPagePID.PerformLayout();
            this.tabPageParameters.ResumeLayout(false);
            this.tabPageParameters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
