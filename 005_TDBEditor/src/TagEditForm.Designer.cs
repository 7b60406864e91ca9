namespace TDBEditor
{
    partial class TagEditForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagEditForm));
            this.cboDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkSaveElement = new DevExpress.XtraEditors.CheckEdit();
            this.chkWriteInitValue = new DevExpress.XtraEditors.CheckEdit();
            this.memoDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblDigitalInitValue = new System.Windows.Forms.Label();
            this.tglswDigitalInit = new DevExpress.XtraEditors.ToggleSwitch();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cboDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDataType = new System.Windows.Forms.Label();
            this.txtTagName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabDigitalPage = new DevExpress.XtraTab.XtraTabPage();
            this.chkIsDigitalReportData = new DevExpress.XtraEditors.CheckEdit();
            this.chkReverseValue = new DevExpress.XtraEditors.CheckEdit();
            this.txtOnLabel = new DevExpress.XtraEditors.TextEdit();
            this.txtOffLabel = new DevExpress.XtraEditors.TextEdit();
            this.labelOnLabel = new System.Windows.Forms.Label();
            this.labelOffLabel = new System.Windows.Forms.Label();
            this.xtraTabAnalogPage = new DevExpress.XtraTab.XtraTabPage();
            this.sptDecimalPoint = new DevExpress.XtraEditors.SpinEdit();
            this.lblFloatDecimalPoint = new System.Windows.Forms.Label();
            this.sptAnalogInit = new DevExpress.XtraEditors.SpinEdit();
            this.sptDeadband = new DevExpress.XtraEditors.SpinEdit();
            this.chkResetAccValueManually = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsAnalogReportData = new DevExpress.XtraEditors.CheckEdit();
            this.grcEngineeringData = new DevExpress.XtraEditors.GroupControl();
            this.txtEngineeringMax = new DevExpress.XtraEditors.TextEdit();
            this.sptEngineeringMax = new DevExpress.XtraEditors.SpinEdit();
            this.txtEngineeringMin = new DevExpress.XtraEditors.TextEdit();
            this.sptEngineeringMin = new DevExpress.XtraEditors.SpinEdit();
            this.lblAnalogEngMaxVal = new System.Windows.Forms.Label();
            this.lblAnalogEngMinVal = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.sptRawMax = new DevExpress.XtraEditors.SpinEdit();
            this.sptRawMin = new DevExpress.XtraEditors.SpinEdit();
            this.chkRawData = new DevExpress.XtraEditors.CheckEdit();
            this.lblAnalogRawMaxVal = new System.Windows.Forms.Label();
            this.lblAnalogRawMinVal = new System.Windows.Forms.Label();
            this.chkPowerFactor = new DevExpress.XtraEditors.CheckEdit();
            this.cboUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAnalogUnit = new System.Windows.Forms.Label();
            this.lblAnalogDeadband = new System.Windows.Forms.Label();
            this.lblAnalogInitValue = new System.Windows.Forms.Label();
            this.groupCtrlScale = new DevExpress.XtraEditors.GroupControl();
            this.sptOffset = new DevExpress.XtraEditors.SpinEdit();
            this.sptScale = new DevExpress.XtraEditors.SpinEdit();
            this.chkScaleMode = new DevExpress.XtraEditors.CheckEdit();
            this.lblAnalogScale = new System.Windows.Forms.Label();
            this.lblAnalogOffset = new System.Windows.Forms.Label();
            this.xtraTabStringPage = new DevExpress.XtraTab.XtraTabPage();
            this.sptStringLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblStringLength = new System.Windows.Forms.Label();
            this.memoStringInit = new DevExpress.XtraEditors.MemoEdit();
            this.lblStringInitValue = new System.Windows.Forms.Label();
            this.xtraTabDigitalAlarmPage = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkDigitalAlarmEnable = new DevExpress.XtraEditors.CheckEdit();
            this.sptDigitalAlarmDelayTime = new DevExpress.XtraEditors.SpinEdit();
            this.prgDigitalAlarm = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repoClrAlarmOnColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repoChkOnComment = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repoChkAckComment = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repoChkOffComment = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repoBtnOnComment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoBtnAckComment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoBtnOffComment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.cboDigitalAlarmZone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboDigitalAlarmLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboDigitalAlarmType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDigitalAlarmDelayTime = new System.Windows.Forms.Label();
            this.lblDigitalAlarmZone = new System.Windows.Forms.Label();
            this.lblDigitalAlarmLevel = new System.Windows.Forms.Label();
            this.lblDigitalAlarmType = new System.Windows.Forms.Label();
            this.xtraTabAnalogAlarmPage = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkAnalogAlarmEnable = new DevExpress.XtraEditors.CheckEdit();
            this.sptAnalogAlarmDelayTime = new DevExpress.XtraEditors.SpinEdit();
            this.sptAnalogAlarmHysteresis = new DevExpress.XtraEditors.SpinEdit();
            this.prgAnalogAlarm = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repoSptAnalogAlarmOnValue = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repoChkOnComment1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repoChkOnComment2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repoChkOnComment3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repoBtnOnComment1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoBtnOnComment2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoBtnOnComment3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lblAnalogAlarmHysteresis = new System.Windows.Forms.Label();
            this.cboAnalogAlarmZone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboAnalogAlarmLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboAnalogAlarmType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAnalogAlarmDelayTime = new System.Windows.Forms.Label();
            this.lblAnalogAlarmZone = new System.Windows.Forms.Label();
            this.lblAnalogAlarmLevel = new System.Windows.Forms.Label();
            this.lblAnalogAlarmType = new System.Windows.Forms.Label();
            this.xtraTabTagScriptPage = new DevExpress.XtraTab.XtraTabPage();
            this.chkIgnoreInitValueofRealTag = new DevExpress.XtraEditors.CheckEdit();
            this.lblActionValueChanged = new System.Windows.Forms.Label();
            this.rtbEventScript = new System.Windows.Forms.RichTextBox();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chkAssignAlarm = new DevExpress.XtraEditors.CheckEdit();
            this.chkDataLogging = new DevExpress.XtraEditors.CheckEdit();
            this.chkExecuteScript = new DevExpress.XtraEditors.CheckEdit();
            this.cboLogModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTagName = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblTagDescription = new System.Windows.Forms.Label();
            this.chkVirtualTag = new DevExpress.XtraEditors.CheckEdit();
            this.lblDigitalAlarmDelayTimeUnit = new System.Windows.Forms.Label();
            this.lblAnalogAlarmDelayTimeUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cboDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveElement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWriteInitValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglswDigitalInit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtrl)).BeginInit();
            this.xtraTabCtrl.SuspendLayout();
            this.xtraTabDigitalPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDigitalReportData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReverseValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOnLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffLabel.Properties)).BeginInit();
            this.xtraTabAnalogPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptDecimalPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptAnalogInit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptDeadband.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkResetAccValueManually.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAnalogReportData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcEngineeringData)).BeginInit();
            this.grcEngineeringData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEngineeringMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptEngineeringMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEngineeringMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptEngineeringMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptRawMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptRawMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRawData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPowerFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrlScale)).BeginInit();
            this.groupCtrlScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScaleMode.Properties)).BeginInit();
            this.xtraTabStringPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptStringLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoStringInit.Properties)).BeginInit();
            this.xtraTabDigitalAlarmPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDigitalAlarmEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptDigitalAlarmDelayTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prgDigitalAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoClrAlarmOnColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkAckComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOffComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnAckComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOffComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDigitalAlarmZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDigitalAlarmLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDigitalAlarmType.Properties)).BeginInit();
            this.xtraTabAnalogAlarmPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnalogAlarmEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptAnalogAlarmDelayTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptAnalogAlarmHysteresis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prgAnalogAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSptAnalogAlarmOnValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAnalogAlarmZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAnalogAlarmLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAnalogAlarmType.Properties)).BeginInit();
            this.xtraTabTagScriptPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreInitValueofRealTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAssignAlarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDataLogging.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExecuteScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVirtualTag.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cboDevice
            // 
            resources.ApplyResources(this.cboDevice, "cboDevice");
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDevice.Properties.Buttons"))))});
            this.cboDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDevice.Properties.SelectedIndexChanged += new System.EventHandler(this.cboDevice_Properties_SelectedIndexChanged);
            this.cboDevice.SelectedIndexChanged += new System.EventHandler(this.cboDevice_SelectedIndexChanged);
            // 
            // chkSaveElement
            // 
            resources.ApplyResources(this.chkSaveElement, "chkSaveElement");
            this.chkSaveElement.Name = "chkSaveElement";
            this.chkSaveElement.Properties.Caption = resources.GetString("chkSaveElement.Properties.Caption");
            // 
            // chkWriteInitValue
            // 
            resources.ApplyResources(this.chkWriteInitValue, "chkWriteInitValue");
            this.chkWriteInitValue.Name = "chkWriteInitValue";
            this.chkWriteInitValue.Properties.Caption = resources.GetString("chkWriteInitValue.Properties.Caption");
            this.chkWriteInitValue.Properties.ContentAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chkWriteInitValue.Properties.ContentAlignment")));
            // 
            // memoDescription
            // 
            resources.ApplyResources(this.memoDescription, "memoDescription");
            this.memoDescription.Name = "memoDescription";
            // 
            // lblDigitalInitValue
            // 
            resources.ApplyResources(this.lblDigitalInitValue, "lblDigitalInitValue");
            this.lblDigitalInitValue.Name = "lblDigitalInitValue";
            // 
            // tglswDigitalInit
            // 
            resources.ApplyResources(this.tglswDigitalInit, "tglswDigitalInit");
            this.tglswDigitalInit.Name = "tglswDigitalInit";
            this.tglswDigitalInit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tglswDigitalInit.Properties.OffText = resources.GetString("tglswDigitalInit.Properties.OffText");
            this.tglswDigitalInit.Properties.OnText = resources.GetString("tglswDigitalInit.Properties.OnText");
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 250;
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // cboDataType
            // 
            resources.ApplyResources(this.cboDataType, "cboDataType");
            this.cboDataType.Name = "cboDataType";
            this.cboDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDataType.Properties.Buttons"))))});
            this.cboDataType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDataType.SelectedIndexChanged += new System.EventHandler(this.cboDataType_SelectedIndexChanged);
            // 
            // lblDataType
            // 
            resources.ApplyResources(this.lblDataType, "lblDataType");
            this.lblDataType.Name = "lblDataType";
            // 
            // txtTagName
            // 
            resources.ApplyResources(this.txtTagName, "txtTagName");
            this.txtTagName.Name = "txtTagName";
            this.txtTagName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTagName.Properties.MaxLength = 250;
            this.txtTagName.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.txtTagName_Properties_Validating);
            this.txtTagName.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtTagName_InvalidValue);
            // 
            // xtraTabCtrl
            // 
            resources.ApplyResources(this.xtraTabCtrl, "xtraTabCtrl");
            this.xtraTabCtrl.Name = "xtraTabCtrl";
            this.xtraTabCtrl.SelectedTabPage = this.xtraTabDigitalPage;
            this.xtraTabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabDigitalPage,
            this.xtraTabAnalogPage,
            this.xtraTabStringPage,
            this.xtraTabDigitalAlarmPage,
            this.xtraTabAnalogAlarmPage,
            this.xtraTabTagScriptPage});
            // 
            // xtraTabDigitalPage
            // 
            this.xtraTabDigitalPage.Controls.Add(this.chkIsDigitalReportData);
            this.xtraTabDigitalPage.Controls.Add(this.chkReverseValue);
            this.xtraTabDigitalPage.Controls.Add(this.txtOnLabel);
            this.xtraTabDigitalPage.Controls.Add(this.txtOffLabel);
            this.xtraTabDigitalPage.Controls.Add(this.labelOnLabel);
            this.xtraTabDigitalPage.Controls.Add(this.labelOffLabel);
            this.xtraTabDigitalPage.Controls.Add(this.tglswDigitalInit);
            this.xtraTabDigitalPage.Controls.Add(this.lblDigitalInitValue);
            this.xtraTabDigitalPage.Name = "xtraTabDigitalPage";
            resources.ApplyResources(this.xtraTabDigitalPage, "xtraTabDigitalPage");
            // 
            // chkIsDigitalReportData
            // 
            resources.ApplyResources(this.chkIsDigitalReportData, "chkIsDigitalReportData");
            this.chkIsDigitalReportData.Name = "chkIsDigitalReportData";
            this.chkIsDigitalReportData.Properties.Caption = resources.GetString("chkIsDigitalReportData.Properties.Caption");
            this.chkIsDigitalReportData.CheckedChanged += new System.EventHandler(this.ReportData_CheckedChanged);
            // 
            // chkReverseValue
            // 
            resources.ApplyResources(this.chkReverseValue, "chkReverseValue");
            this.chkReverseValue.Name = "chkReverseValue";
            this.chkReverseValue.Properties.Caption = resources.GetString("chkReverseValue.Properties.Caption");
            // 
            // txtOnLabel
            // 
            resources.ApplyResources(this.txtOnLabel, "txtOnLabel");
            this.txtOnLabel.Name = "txtOnLabel";
            this.txtOnLabel.Properties.MaxLength = 250;
            // 
            // txtOffLabel
            // 
            resources.ApplyResources(this.txtOffLabel, "txtOffLabel");
            this.txtOffLabel.Name = "txtOffLabel";
            this.txtOffLabel.Properties.MaxLength = 250;
            // 
            // labelOnLabel
            // 
            resources.ApplyResources(this.labelOnLabel, "labelOnLabel");
            this.labelOnLabel.Name = "labelOnLabel";
            // 
            // labelOffLabel
            // 
            resources.ApplyResources(this.labelOffLabel, "labelOffLabel");
            this.labelOffLabel.Name = "labelOffLabel";
            // 
            // xtraTabAnalogPage
            // 
            this.xtraTabAnalogPage.Controls.Add(this.sptDecimalPoint);
            this.xtraTabAnalogPage.Controls.Add(this.lblFloatDecimalPoint);
            this.xtraTabAnalogPage.Controls.Add(this.sptAnalogInit);
            this.xtraTabAnalogPage.Controls.Add(this.sptDeadband);
            this.xtraTabAnalogPage.Controls.Add(this.chkResetAccValueManually);
            this.xtraTabAnalogPage.Controls.Add(this.chkIsAnalogReportData);
            this.xtraTabAnalogPage.Controls.Add(this.grcEngineeringData);
            this.xtraTabAnalogPage.Controls.Add(this.groupControl2);
            this.xtraTabAnalogPage.Controls.Add(this.chkPowerFactor);
            this.xtraTabAnalogPage.Controls.Add(this.cboUnit);
            this.xtraTabAnalogPage.Controls.Add(this.lblAnalogUnit);
            this.xtraTabAnalogPage.Controls.Add(this.lblAnalogDeadband);
            this.xtraTabAnalogPage.Controls.Add(this.lblAnalogInitValue);
            this.xtraTabAnalogPage.Controls.Add(this.groupCtrlScale);
            this.xtraTabAnalogPage.Name = "xtraTabAnalogPage";
            resources.ApplyResources(this.xtraTabAnalogPage, "xtraTabAnalogPage");
            // 
            // sptDecimalPoint
            // 
            resources.ApplyResources(this.sptDecimalPoint, "sptDecimalPoint");
            this.sptDecimalPoint.Name = "sptDecimalPoint";
            this.sptDecimalPoint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptDecimalPoint.Properties.Buttons"))))});
            this.sptDecimalPoint.Properties.IsFloatValue = false;
            this.sptDecimalPoint.Properties.MaskSettings.Set("mask", "N00");
            this.sptDecimalPoint.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblFloatDecimalPoint
            // 
            resources.ApplyResources(this.lblFloatDecimalPoint, "lblFloatDecimalPoint");
            this.lblFloatDecimalPoint.Name = "lblFloatDecimalPoint";
            // 
            // sptAnalogInit
            // 
            resources.ApplyResources(this.sptAnalogInit, "sptAnalogInit");
            this.sptAnalogInit.Name = "sptAnalogInit";
            this.sptAnalogInit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptAnalogInit.Properties.Buttons"))))});
            // 
            // sptDeadband
            // 
            resources.ApplyResources(this.sptDeadband, "sptDeadband");
            this.sptDeadband.Name = "sptDeadband";
            this.sptDeadband.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptDeadband.Properties.Buttons"))))});
            // 
            // chkResetAccValueManually
            // 
            resources.ApplyResources(this.chkResetAccValueManually, "chkResetAccValueManually");
            this.chkResetAccValueManually.Name = "chkResetAccValueManually";
            this.chkResetAccValueManually.Properties.Caption = resources.GetString("chkResetAccValueManually.Properties.Caption");
            // 
            // chkIsAnalogReportData
            // 
            resources.ApplyResources(this.chkIsAnalogReportData, "chkIsAnalogReportData");
            this.chkIsAnalogReportData.Name = "chkIsAnalogReportData";
            this.chkIsAnalogReportData.Properties.Caption = resources.GetString("chkIsAnalogReportData.Properties.Caption");
            this.chkIsAnalogReportData.CheckedChanged += new System.EventHandler(this.ReportData_CheckedChanged);
            // 
            // grcEngineeringData
            // 
            this.grcEngineeringData.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.grcEngineeringData.Controls.Add(this.txtEngineeringMax);
            this.grcEngineeringData.Controls.Add(this.sptEngineeringMax);
            this.grcEngineeringData.Controls.Add(this.txtEngineeringMin);
            this.grcEngineeringData.Controls.Add(this.sptEngineeringMin);
            this.grcEngineeringData.Controls.Add(this.lblAnalogEngMaxVal);
            this.grcEngineeringData.Controls.Add(this.lblAnalogEngMinVal);
            resources.ApplyResources(this.grcEngineeringData, "grcEngineeringData");
            this.grcEngineeringData.Name = "grcEngineeringData";
            // 
            // txtEngineeringMax
            // 
            resources.ApplyResources(this.txtEngineeringMax, "txtEngineeringMax");
            this.txtEngineeringMax.Name = "txtEngineeringMax";
            this.txtEngineeringMax.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.txtEngineeringValue_Properties_Validating);
            // 
            // sptEngineeringMax
            // 
            resources.ApplyResources(this.sptEngineeringMax, "sptEngineeringMax");
            this.sptEngineeringMax.Name = "sptEngineeringMax";
            this.sptEngineeringMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptEngineeringMax.Properties.Buttons"))))});
            // 
            // txtEngineeringMin
            // 
            resources.ApplyResources(this.txtEngineeringMin, "txtEngineeringMin");
            this.txtEngineeringMin.Name = "txtEngineeringMin";
            this.txtEngineeringMin.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.txtEngineeringValue_Properties_Validating);
            // 
            // sptEngineeringMin
            // 
            resources.ApplyResources(this.sptEngineeringMin, "sptEngineeringMin");
            this.sptEngineeringMin.Name = "sptEngineeringMin";
            this.sptEngineeringMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptEngineeringMin.Properties.Buttons"))))});
            this.sptEngineeringMin.Properties.Mask.EditMask = resources.GetString("sptEngineeringMin.Properties.Mask.EditMask");
            // 
            // lblAnalogEngMaxVal
            // 
            resources.ApplyResources(this.lblAnalogEngMaxVal, "lblAnalogEngMaxVal");
            this.lblAnalogEngMaxVal.Name = "lblAnalogEngMaxVal";
            // 
            // lblAnalogEngMinVal
            // 
            resources.ApplyResources(this.lblAnalogEngMinVal, "lblAnalogEngMinVal");
            this.lblAnalogEngMinVal.Name = "lblAnalogEngMinVal";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.sptRawMax);
            this.groupControl2.Controls.Add(this.sptRawMin);
            this.groupControl2.Controls.Add(this.chkRawData);
            this.groupControl2.Controls.Add(this.lblAnalogRawMaxVal);
            this.groupControl2.Controls.Add(this.lblAnalogRawMinVal);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // sptRawMax
            // 
            resources.ApplyResources(this.sptRawMax, "sptRawMax");
            this.sptRawMax.Name = "sptRawMax";
            this.sptRawMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptRawMax.Properties.Buttons"))))});
            // 
            // sptRawMin
            // 
            resources.ApplyResources(this.sptRawMin, "sptRawMin");
            this.sptRawMin.Name = "sptRawMin";
            this.sptRawMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptRawMin.Properties.Buttons"))))});
            // 
            // chkRawData
            // 
            resources.ApplyResources(this.chkRawData, "chkRawData");
            this.chkRawData.Name = "chkRawData";
            this.chkRawData.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.chkRawData.Properties.Appearance.Options.UseBackColor = true;
            this.chkRawData.Properties.Caption = resources.GetString("chkRawData.Properties.Caption");
            this.chkRawData.CheckedChanged += new System.EventHandler(this.chkScaleMode_CheckedChanged);
            // 
            // lblAnalogRawMaxVal
            // 
            resources.ApplyResources(this.lblAnalogRawMaxVal, "lblAnalogRawMaxVal");
            this.lblAnalogRawMaxVal.Name = "lblAnalogRawMaxVal";
            // 
            // lblAnalogRawMinVal
            // 
            resources.ApplyResources(this.lblAnalogRawMinVal, "lblAnalogRawMinVal");
            this.lblAnalogRawMinVal.Name = "lblAnalogRawMinVal";
            // 
            // chkPowerFactor
            // 
            resources.ApplyResources(this.chkPowerFactor, "chkPowerFactor");
            this.chkPowerFactor.Name = "chkPowerFactor";
            this.chkPowerFactor.Properties.Caption = resources.GetString("chkPowerFactor.Properties.Caption");
            // 
            // cboUnit
            // 
            resources.ApplyResources(this.cboUnit, "cboUnit");
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboUnit.Properties.Buttons"))))});
            // 
            // lblAnalogUnit
            // 
            resources.ApplyResources(this.lblAnalogUnit, "lblAnalogUnit");
            this.lblAnalogUnit.Name = "lblAnalogUnit";
            // 
            // lblAnalogDeadband
            // 
            resources.ApplyResources(this.lblAnalogDeadband, "lblAnalogDeadband");
            this.lblAnalogDeadband.Name = "lblAnalogDeadband";
            // 
            // lblAnalogInitValue
            // 
            resources.ApplyResources(this.lblAnalogInitValue, "lblAnalogInitValue");
            this.lblAnalogInitValue.Name = "lblAnalogInitValue";
            // 
            // groupCtrlScale
            // 
            this.groupCtrlScale.Controls.Add(this.sptOffset);
            this.groupCtrlScale.Controls.Add(this.sptScale);
            this.groupCtrlScale.Controls.Add(this.chkScaleMode);
            this.groupCtrlScale.Controls.Add(this.lblAnalogScale);
            this.groupCtrlScale.Controls.Add(this.lblAnalogOffset);
            resources.ApplyResources(this.groupCtrlScale, "groupCtrlScale");
            this.groupCtrlScale.Name = "groupCtrlScale";
            // 
            // sptOffset
            // 
            resources.ApplyResources(this.sptOffset, "sptOffset");
            this.sptOffset.Name = "sptOffset";
            this.sptOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptOffset.Properties.Buttons"))))});
            // 
            // sptScale
            // 
            resources.ApplyResources(this.sptScale, "sptScale");
            this.sptScale.Name = "sptScale";
            this.sptScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptScale.Properties.Buttons"))))});
            // 
            // chkScaleMode
            // 
            resources.ApplyResources(this.chkScaleMode, "chkScaleMode");
            this.chkScaleMode.Name = "chkScaleMode";
            this.chkScaleMode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.chkScaleMode.Properties.Appearance.Options.UseBackColor = true;
            this.chkScaleMode.Properties.Caption = resources.GetString("chkScaleMode.Properties.Caption");
            this.chkScaleMode.CheckedChanged += new System.EventHandler(this.chkScaleMode_CheckedChanged);
            // 
            // lblAnalogScale
            // 
            resources.ApplyResources(this.lblAnalogScale, "lblAnalogScale");
            this.lblAnalogScale.Name = "lblAnalogScale";
            // 
            // lblAnalogOffset
            // 
            resources.ApplyResources(this.lblAnalogOffset, "lblAnalogOffset");
            this.lblAnalogOffset.Name = "lblAnalogOffset";
            // 
            // xtraTabStringPage
            // 
            this.xtraTabStringPage.Controls.Add(this.sptStringLength);
            this.xtraTabStringPage.Controls.Add(this.lblStringLength);
            this.xtraTabStringPage.Controls.Add(this.memoStringInit);
            this.xtraTabStringPage.Controls.Add(this.lblStringInitValue);
            this.xtraTabStringPage.Name = "xtraTabStringPage";
            resources.ApplyResources(this.xtraTabStringPage, "xtraTabStringPage");
            // 
            // sptStringLength
            // 
            resources.ApplyResources(this.sptStringLength, "sptStringLength");
            this.sptStringLength.Name = "sptStringLength";
            this.sptStringLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptStringLength.Properties.Buttons"))))});
            this.sptStringLength.Properties.IsFloatValue = false;
            this.sptStringLength.Properties.MaskSettings.Set("mask", "N00");
            this.sptStringLength.Properties.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.sptStringLength.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sptStringLength.EditValueChanged += new System.EventHandler(this.sptStringLength_EditValueChanged);
            // 
            // lblStringLength
            // 
            resources.ApplyResources(this.lblStringLength, "lblStringLength");
            this.lblStringLength.Name = "lblStringLength";
            // 
            // memoStringInit
            // 
            resources.ApplyResources(this.memoStringInit, "memoStringInit");
            this.memoStringInit.Name = "memoStringInit";
            // 
            // lblStringInitValue
            // 
            resources.ApplyResources(this.lblStringInitValue, "lblStringInitValue");
            this.lblStringInitValue.Name = "lblStringInitValue";
            // 
            // xtraTabDigitalAlarmPage
            // 
            this.xtraTabDigitalAlarmPage.Controls.Add(this.lblDigitalAlarmDelayTimeUnit);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.labelControl1);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.chkDigitalAlarmEnable);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.sptDigitalAlarmDelayTime);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.prgDigitalAlarm);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.cboDigitalAlarmZone);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.cboDigitalAlarmLevel);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.cboDigitalAlarmType);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.lblDigitalAlarmDelayTime);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.lblDigitalAlarmZone);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.lblDigitalAlarmLevel);
            this.xtraTabDigitalAlarmPage.Controls.Add(this.lblDigitalAlarmType);
            this.xtraTabDigitalAlarmPage.Name = "xtraTabDigitalAlarmPage";
            resources.ApplyResources(this.xtraTabDigitalAlarmPage, "xtraTabDigitalAlarmPage");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // chkDigitalAlarmEnable
            // 
            resources.ApplyResources(this.chkDigitalAlarmEnable, "chkDigitalAlarmEnable");
            this.chkDigitalAlarmEnable.Name = "chkDigitalAlarmEnable";
            this.chkDigitalAlarmEnable.Properties.Appearance.Options.UseTextOptions = true;
            this.chkDigitalAlarmEnable.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkDigitalAlarmEnable.Properties.Caption = resources.GetString("chkDigitalAlarmEnable.Properties.Caption");
            this.chkDigitalAlarmEnable.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chkDigitalAlarmEnable.Properties.GlyphAlignment")));
            // 
            // sptDigitalAlarmDelayTime
            // 
            resources.ApplyResources(this.sptDigitalAlarmDelayTime, "sptDigitalAlarmDelayTime");
            this.sptDigitalAlarmDelayTime.Name = "sptDigitalAlarmDelayTime";
            this.sptDigitalAlarmDelayTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptDigitalAlarmDelayTime.Properties.Buttons"))))});
            // 
            // prgDigitalAlarm
            // 
            this.prgDigitalAlarm.ActiveViewType = DevExpress.XtraVerticalGrid.PropertyGridView.Office;
            resources.ApplyResources(this.prgDigitalAlarm, "prgDigitalAlarm");
            this.prgDigitalAlarm.Cursor = System.Windows.Forms.Cursors.Default;
            this.prgDigitalAlarm.Name = "prgDigitalAlarm";
            this.prgDigitalAlarm.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.prgDigitalAlarm.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.prgDigitalAlarm.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {            this.repoClrAlarmOnColor,
            this.repoChkOnComment,
            this.repoChkAckComment,
            this.repoChkOffComment,
            this.repoBtnOnComment,
            this.repoBtnAckComment,
            this.repoBtnOffComment});
            // 
            // repoClrAlarmOnColor
            // 
            this.repoClrAlarmOnColor.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(206)))), ((int)(((byte)(219)))));
            this.repoClrAlarmOnColor.Appearance.Options.UseBorderColor = true;
            resources.ApplyResources(this.repoClrAlarmOnColor, "repoClrAlarmOnColor");
            this.repoClrAlarmOnColor.AutomaticColor = System.Drawing.Color.Black;
            this.repoClrAlarmOnColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repoClrAlarmOnColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repoClrAlarmOnColor.Buttons"))))});
            this.repoClrAlarmOnColor.Name = "repoClrAlarmOnColor";
            // 
            // repoChkOnComment
            // 
            resources.ApplyResources(this.repoChkOnComment, "repoChkOnComment");
            this.repoChkOnComment.Name = "repoChkOnComment";
            this.repoChkOnComment.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repoChkOnComment.EditValueChanged += new System.EventHandler(this.repoChkOnComment_EditValueChanged);
            // 
            // repoChkAckComment
            // 
            resources.ApplyResources(this.repoChkAckComment, "repoChkAckComment");
            this.repoChkAckComment.Name = "repoChkAckComment";
            this.repoChkAckComment.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repoChkAckComment.EditValueChanged += new System.EventHandler(this.repoChkAckComment_EditValueChanged);
            // 
            // repoChkOffComment
            // 
            resources.ApplyResources(this.repoChkOffComment, "repoChkOffComment");
            this.repoChkOffComment.Name = "repoChkOffComment";
            this.repoChkOffComment.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repoChkOffComment.EditValueChanged += new System.EventHandler(this.repoChkOffComment_EditValueChanged);
            // 
            // repoBtnOnComment
            // 
            resources.ApplyResources(this.repoBtnOnComment, "repoBtnOnComment");
            this.repoBtnOnComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnOnComment.Name = "repoBtnOnComment";
            this.repoBtnOnComment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnOnComment_ButtonClick);
            // 
            // repoBtnAckComment
            // 
            resources.ApplyResources(this.repoBtnAckComment, "repoBtnAckComment");
            this.repoBtnAckComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnAckComment.Name = "repoBtnAckComment";
            this.repoBtnAckComment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnAckComment_ButtonClick);
            // 
            // repoBtnOffComment
            // 
            resources.ApplyResources(this.repoBtnOffComment, "repoBtnOffComment");
            this.repoBtnOffComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnOffComment.Name = "repoBtnOffComment";
            this.repoBtnOffComment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnOffComment_ButtonClick);
            // 
            // cboDigitalAlarmZone
            // 
            resources.ApplyResources(this.cboDigitalAlarmZone, "cboDigitalAlarmZone");
            this.cboDigitalAlarmZone.Name = "cboDigitalAlarmZone";
            this.cboDigitalAlarmZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDigitalAlarmZone.Properties.Buttons"))))});
            this.cboDigitalAlarmZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cboDigitalAlarmLevel
            // 
            resources.ApplyResources(this.cboDigitalAlarmLevel, "cboDigitalAlarmLevel");
            this.cboDigitalAlarmLevel.Name = "cboDigitalAlarmLevel";
            this.cboDigitalAlarmLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDigitalAlarmLevel.Properties.Buttons"))))});
            this.cboDigitalAlarmLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cboDigitalAlarmType
            // 
            resources.ApplyResources(this.cboDigitalAlarmType, "cboDigitalAlarmType");
            this.cboDigitalAlarmType.Name = "cboDigitalAlarmType";
            this.cboDigitalAlarmType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDigitalAlarmType.Properties.Buttons"))))});
            this.cboDigitalAlarmType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDigitalAlarmType.SelectedIndexChanged += new System.EventHandler(this.cboDigitalAlarmType_SelectedIndexChanged);
            // 
            // lblDigitalAlarmDelayTime
            // 
            resources.ApplyResources(this.lblDigitalAlarmDelayTime, "lblDigitalAlarmDelayTime");
            this.lblDigitalAlarmDelayTime.Name = "lblDigitalAlarmDelayTime";
            // 
            // lblDigitalAlarmZone
            // 
            resources.ApplyResources(this.lblDigitalAlarmZone, "lblDigitalAlarmZone");
            this.lblDigitalAlarmZone.Name = "lblDigitalAlarmZone";
            // 
            // lblDigitalAlarmLevel
            // 
            resources.ApplyResources(this.lblDigitalAlarmLevel, "lblDigitalAlarmLevel");
            this.lblDigitalAlarmLevel.Name = "lblDigitalAlarmLevel";
            // 
            // lblDigitalAlarmType
            // 
            resources.ApplyResources(this.lblDigitalAlarmType, "lblDigitalAlarmType");
            this.lblDigitalAlarmType.Name = "lblDigitalAlarmType";
            // 
            // xtraTabAnalogAlarmPage
            // 
            this.xtraTabAnalogAlarmPage.Controls.Add(this.lblAnalogAlarmDelayTimeUnit);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.labelControl2);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.chkAnalogAlarmEnable);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.sptAnalogAlarmDelayTime);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.sptAnalogAlarmHysteresis);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.prgAnalogAlarm);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.lblAnalogAlarmHysteresis);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.cboAnalogAlarmZone);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.cboAnalogAlarmLevel);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.cboAnalogAlarmType);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.lblAnalogAlarmDelayTime);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.lblAnalogAlarmZone);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.lblAnalogAlarmLevel);
            this.xtraTabAnalogAlarmPage.Controls.Add(this.lblAnalogAlarmType);
            this.xtraTabAnalogAlarmPage.Name = "xtraTabAnalogAlarmPage";
            resources.ApplyResources(this.xtraTabAnalogAlarmPage, "xtraTabAnalogAlarmPage");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelControl2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // chkAnalogAlarmEnable
            // 
            resources.ApplyResources(this.chkAnalogAlarmEnable, "chkAnalogAlarmEnable");
            this.chkAnalogAlarmEnable.Name = "chkAnalogAlarmEnable";
            this.chkAnalogAlarmEnable.Properties.Appearance.Options.UseTextOptions = true;
            this.chkAnalogAlarmEnable.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkAnalogAlarmEnable.Properties.Caption = resources.GetString("chkAnalogAlarmEnable.Properties.Caption");
            this.chkAnalogAlarmEnable.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chkAnalogAlarmEnable.Properties.GlyphAlignment")));
            // 
            // sptAnalogAlarmDelayTime
            // 
            resources.ApplyResources(this.sptAnalogAlarmDelayTime, "sptAnalogAlarmDelayTime");
            this.sptAnalogAlarmDelayTime.Name = "sptAnalogAlarmDelayTime";
            this.sptAnalogAlarmDelayTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptAnalogAlarmDelayTime.Properties.Buttons"))))});
            // 
            // sptAnalogAlarmHysteresis
            // 
            resources.ApplyResources(this.sptAnalogAlarmHysteresis, "sptAnalogAlarmHysteresis");
            this.sptAnalogAlarmHysteresis.Name = "sptAnalogAlarmHysteresis";
            this.sptAnalogAlarmHysteresis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sptAnalogAlarmHysteresis.Properties.Buttons"))))});
            // 
            // prgAnalogAlarm
            // 
            this.prgAnalogAlarm.ActiveViewType = DevExpress.XtraVerticalGrid.PropertyGridView.Office;
            resources.ApplyResources(this.prgAnalogAlarm, "prgAnalogAlarm");
            this.prgAnalogAlarm.Cursor = System.Windows.Forms.Cursors.Default;
            this.prgAnalogAlarm.Name = "prgAnalogAlarm";
            this.prgAnalogAlarm.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.prgAnalogAlarm.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.prgAnalogAlarm.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {            this.repoSptAnalogAlarmOnValue,
            this.repoBtnOnComment,
            this.repoBtnAckComment,
            this.repoBtnOffComment,
            this.repoChkOnComment,
            this.repoChkAckComment,
            this.repoChkOffComment,
            this.repoChkOnComment1,
            this.repoChkOnComment2,
            this.repoChkOnComment3,
            this.repoBtnOnComment1,
            this.repoBtnOnComment2,
            this.repoBtnOnComment3});
            this.prgAnalogAlarm.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.prgAnalogAlarm_CellValueChanged);
            // 
            // repoSptAnalogAlarmOnValue
            // 
            this.repoSptAnalogAlarmOnValue.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repoSptAnalogAlarmOnValue, "repoSptAnalogAlarmOnValue");
            this.repoSptAnalogAlarmOnValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repoSptAnalogAlarmOnValue.Buttons"))))});
            this.repoSptAnalogAlarmOnValue.IsFloatValue = false;
            this.repoSptAnalogAlarmOnValue.MaskSettings.Set("mask", "N00");
            this.repoSptAnalogAlarmOnValue.Name = "repoSptAnalogAlarmOnValue";
            // 
            // repoChkOnComment1
            // 
            resources.ApplyResources(this.repoChkOnComment1, "repoChkOnComment1");
            this.repoChkOnComment1.Name = "repoChkOnComment1";
            this.repoChkOnComment1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repoChkOnComment1.EditValueChanged += new System.EventHandler(this.repoChkOnComment_EditValueChanged);
            // 
            // repoChkOnComment2
            // 
            resources.ApplyResources(this.repoChkOnComment2, "repoChkOnComment2");
            this.repoChkOnComment2.Name = "repoChkOnComment2";
            this.repoChkOnComment2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repoChkOnComment2.EditValueChanged += new System.EventHandler(this.repoChkOnComment_EditValueChanged);
            // 
            // repoChkOnComment3
            // 
            resources.ApplyResources(this.repoChkOnComment3, "repoChkOnComment3");
            this.repoChkOnComment3.Name = "repoChkOnComment3";
            this.repoChkOnComment3.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repoChkOnComment3.EditValueChanged += new System.EventHandler(this.repoChkOnComment_EditValueChanged);
            // 
            // repoBtnOnComment1
            // 
            resources.ApplyResources(this.repoBtnOnComment1, "repoBtnOnComment1");
            this.repoBtnOnComment1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnOnComment1.Name = "repoBtnOnComment1";
            this.repoBtnOnComment1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnOnComment_ButtonClick);
            // 
            // repoBtnOnComment2
            // 
            resources.ApplyResources(this.repoBtnOnComment2, "repoBtnOnComment2");
            this.repoBtnOnComment2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnOnComment2.Name = "repoBtnOnComment2";
            this.repoBtnOnComment2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnOnComment_ButtonClick);
            // 
            // repoBtnOnComment3
            // 
            resources.ApplyResources(this.repoBtnOnComment3, "repoBtnOnComment3");
            this.repoBtnOnComment3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnOnComment3.Name = "repoBtnOnComment3";
            this.repoBtnOnComment3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnOnComment_ButtonClick);
            // 
            // lblAnalogAlarmHysteresis
            // 
            resources.ApplyResources(this.lblAnalogAlarmHysteresis, "lblAnalogAlarmHysteresis");
            this.lblAnalogAlarmHysteresis.Name = "lblAnalogAlarmHysteresis";
            // 
            // cboAnalogAlarmZone
            // 
            resources.ApplyResources(this.cboAnalogAlarmZone, "cboAnalogAlarmZone");
            this.cboAnalogAlarmZone.Name = "cboAnalogAlarmZone";
            this.cboAnalogAlarmZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAnalogAlarmZone.Properties.Buttons"))))});
            this.cboAnalogAlarmZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cboAnalogAlarmLevel
            // 
            resources.ApplyResources(this.cboAnalogAlarmLevel, "cboAnalogAlarmLevel");
            this.cboAnalogAlarmLevel.Name = "cboAnalogAlarmLevel";
            this.cboAnalogAlarmLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAnalogAlarmLevel.Properties.Buttons"))))});
            this.cboAnalogAlarmLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cboAnalogAlarmType
            // 
            resources.ApplyResources(this.cboAnalogAlarmType, "cboAnalogAlarmType");
            this.cboAnalogAlarmType.Name = "cboAnalogAlarmType";
            this.cboAnalogAlarmType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAnalogAlarmType.Properties.Buttons"))))});
            this.cboAnalogAlarmType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAnalogAlarmType.SelectedIndexChanged += new System.EventHandler(this.cboAnalogAlarmType_SelectedIndexChanged);
            // 
            // lblAnalogAlarmDelayTime
            // 
            resources.ApplyResources(this.lblAnalogAlarmDelayTime, "lblAnalogAlarmDelayTime");
            this.lblAnalogAlarmDelayTime.Name = "lblAnalogAlarmDelayTime";
            // 
            // lblAnalogAlarmZone
            // 
            resources.ApplyResources(this.lblAnalogAlarmZone, "lblAnalogAlarmZone");
            this.lblAnalogAlarmZone.Name = "lblAnalogAlarmZone";
            // 
            // lblAnalogAlarmLevel
            // 
            resources.ApplyResources(this.lblAnalogAlarmLevel, "lblAnalogAlarmLevel");
            this.lblAnalogAlarmLevel.Name = "lblAnalogAlarmLevel";
            // 
            // lblAnalogAlarmType
            // 
            resources.ApplyResources(this.lblAnalogAlarmType, "lblAnalogAlarmType");
            this.lblAnalogAlarmType.Name = "lblAnalogAlarmType";
            // 
            // xtraTabTagScriptPage
            // 
            this.xtraTabTagScriptPage.Appearance.Header.Options.UseTextOptions = true;
            this.xtraTabTagScriptPage.Appearance.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.xtraTabTagScriptPage.Controls.Add(this.chkIgnoreInitValueofRealTag);
            this.xtraTabTagScriptPage.Controls.Add(this.lblActionValueChanged);
            this.xtraTabTagScriptPage.Controls.Add(this.rtbEventScript);
            this.xtraTabTagScriptPage.Name = "xtraTabTagScriptPage";
            resources.ApplyResources(this.xtraTabTagScriptPage, "xtraTabTagScriptPage");
            // 
            // chkIgnoreInitValueofRealTag
            // 
            resources.ApplyResources(this.chkIgnoreInitValueofRealTag, "chkIgnoreInitValueofRealTag");
            this.chkIgnoreInitValueofRealTag.Name = "chkIgnoreInitValueofRealTag";
            this.chkIgnoreInitValueofRealTag.Properties.Caption = resources.GetString("chkIgnoreInitValueofRealTag.Properties.Caption");
            // 
            // lblActionValueChanged
            // 
            resources.ApplyResources(this.lblActionValueChanged, "lblActionValueChanged");
            this.lblActionValueChanged.Name = "lblActionValueChanged";
            // 
            // rtbEventScript
            // 
            this.rtbEventScript.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbEventScript, "rtbEventScript");
            this.rtbEventScript.Name = "rtbEventScript";
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkAssignAlarm
            // 
            resources.ApplyResources(this.chkAssignAlarm, "chkAssignAlarm");
            this.chkAssignAlarm.Name = "chkAssignAlarm";
            this.chkAssignAlarm.Properties.Caption = resources.GetString("chkAssignAlarm.Properties.Caption");
            this.chkAssignAlarm.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.chkAssignAlarm.Properties.ImageOptions.SvgImageChecked = global::TDBEditor.Properties.Resources.Alarm;
            this.chkAssignAlarm.Properties.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.chkAssignAlarm.Properties.ImageOptions.SvgImageUnchecked = global::TDBEditor.Properties.Resources.AlarmDisable;
            this.chkAssignAlarm.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.chkAssignAlarm.CheckedChanged += new System.EventHandler(this.chkAssignAlarm_CheckedChanged);
            // 
            // chkDataLogging
            // 
            resources.ApplyResources(this.chkDataLogging, "chkDataLogging");
            this.chkDataLogging.Name = "chkDataLogging";
            this.chkDataLogging.Properties.AutoWidth = true;
            this.chkDataLogging.Properties.Caption = resources.GetString("chkDataLogging.Properties.Caption");
            this.chkDataLogging.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.chkDataLogging.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chkDataLogging.Properties.GlyphAlignment")));
            this.chkDataLogging.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // chkExecuteScript
            // 
            resources.ApplyResources(this.chkExecuteScript, "chkExecuteScript");
            this.chkExecuteScript.Name = "chkExecuteScript";
            this.chkExecuteScript.Properties.Caption = resources.GetString("chkExecuteScript.Properties.Caption");
            this.chkExecuteScript.CheckedChanged += new System.EventHandler(this.chkExecuteScript_CheckedChanged);
            // 
            // cboLogModel
            // 
            resources.ApplyResources(this.cboLogModel, "cboLogModel");
            this.cboLogModel.Name = "cboLogModel";
            this.cboLogModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboLogModel.Properties.Buttons"))))});
            this.cboLogModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblTagName
            // 
            resources.ApplyResources(this.lblTagName, "lblTagName");
            this.lblTagName.Name = "lblTagName";
            // 
            // lblDevice
            // 
            resources.ApplyResources(this.lblDevice, "lblDevice");
            this.lblDevice.Name = "lblDevice";
            // 
            // lblTagDescription
            // 
            resources.ApplyResources(this.lblTagDescription, "lblTagDescription");
            this.lblTagDescription.Name = "lblTagDescription";
            // 
            // chkVirtualTag
            // 
            resources.ApplyResources(this.chkVirtualTag, "chkVirtualTag");
            this.chkVirtualTag.Name = "chkVirtualTag";
            this.chkVirtualTag.Properties.AutoWidth = true;
            this.chkVirtualTag.Properties.Caption = resources.GetString("chkVirtualTag.Properties.Caption");
            this.chkVirtualTag.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.chkVirtualTag.CheckedChanged += new System.EventHandler(this.chkVirtualTag_CheckedChanged);
            // 
            // lblDigitalAlarmDelayTimeUnit
            // 
            resources.ApplyResources(this.lblDigitalAlarmDelayTimeUnit, "lblDigitalAlarmDelayTimeUnit");
            this.lblDigitalAlarmDelayTimeUnit.Name = "lblDigitalAlarmDelayTimeUnit";
            // 
            // lblAnalogAlarmDelayTimeUnit
            // 
            resources.ApplyResources(this.lblAnalogAlarmDelayTimeUnit, "lblAnalogAlarmDelayTimeUnit");
            this.lblAnalogAlarmDelayTimeUnit.Name = "lblAnalogAlarmDelayTimeUnit";
            // 
            // TagEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkVirtualTag);
            this.Controls.Add(this.lblTagDescription);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.lblTagName);
            this.Controls.Add(this.cboLogModel);
            this.Controls.Add(this.chkExecuteScript);
            this.Controls.Add(this.chkDataLogging);
            this.Controls.Add(this.chkAssignAlarm);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.xtraTabCtrl);
            this.Controls.Add(this.cboDevice);
            this.Controls.Add(this.chkSaveElement);
            this.Controls.Add(this.chkWriteInitValue);
            this.Controls.Add(this.memoDescription);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cboDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.txtTagName);
            this.IconOptions.SvgImage = global::TDBEditor.Properties.Resources.Tag;
            this.Name = "TagEditForm";
            this.Load += new System.EventHandler(this.TagEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveElement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWriteInitValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglswDigitalInit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtrl)).EndInit();
            this.xtraTabCtrl.ResumeLayout(false);
            this.xtraTabDigitalPage.ResumeLayout(false);
            this.xtraTabDigitalPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDigitalReportData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReverseValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOnLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffLabel.Properties)).EndInit();
            this.xtraTabAnalogPage.ResumeLayout(false);
            this.xtraTabAnalogPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptDecimalPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptAnalogInit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptDeadband.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkResetAccValueManually.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAnalogReportData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcEngineeringData)).EndInit();
            this.grcEngineeringData.ResumeLayout(false);
            this.grcEngineeringData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEngineeringMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptEngineeringMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEngineeringMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptEngineeringMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptRawMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptRawMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRawData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPowerFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrlScale)).EndInit();
            this.groupCtrlScale.ResumeLayout(false);
            this.groupCtrlScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScaleMode.Properties)).EndInit();
            this.xtraTabStringPage.ResumeLayout(false);
            this.xtraTabStringPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptStringLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoStringInit.Properties)).EndInit();
            this.xtraTabDigitalAlarmPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDigitalAlarmEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptDigitalAlarmDelayTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prgDigitalAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoClrAlarmOnColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkAckComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOffComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnAckComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOffComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDigitalAlarmZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDigitalAlarmLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDigitalAlarmType.Properties)).EndInit();
            this.xtraTabAnalogAlarmPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAnalogAlarmEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptAnalogAlarmDelayTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sptAnalogAlarmHysteresis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prgAnalogAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSptAnalogAlarmOnValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChkOnComment3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnOnComment3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAnalogAlarmZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAnalogAlarmLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAnalogAlarmType.Properties)).EndInit();
            this.xtraTabTagScriptPage.ResumeLayout(false);
            this.xtraTabTagScriptPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreInitValueofRealTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAssignAlarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDataLogging.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExecuteScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVirtualTag.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
