namespace GarreZa.HMI {
  partial class DataAnalysisSelected {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAnalysisSelected));
      this.m_lblDataName = new System.Windows.Forms.Label();
      this.m_lblClose = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.m_panelLineColor = new System.Windows.Forms.Panel();
      this.label3 = new System.Windows.Forms.Label();
      this.m_cbYAxisType = new System.Windows.Forms.ComboBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.m_cbLineWidth = new System.Windows.Forms.ComboBox();
      this.m_cbLineType = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.m_cbShowMinMaxValues = new System.Windows.Forms.CheckBox();
      this.m_cbCharttype = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this.m_pOptions = new System.Windows.Forms.Panel();
      this.m_lblSetValuesResult = new System.Windows.Forms.Label();
      this.m_lblAlarmsResult = new System.Windows.Forms.Label();
      this.m_btFilterSetValues = new System.Windows.Forms.Button();
      this.m_btFilterAlarms = new System.Windows.Forms.Button();
      this.m_tbFilterSetValues = new System.Windows.Forms.TextBox();
      this.m_tbFilterAlarms = new System.Windows.Forms.TextBox();
      this.m_btDeleteProcessValueAnnos = new System.Windows.Forms.Button();
      this.m_btDeleteAlarmAnnos = new System.Windows.Forms.Button();
      this.m_btShowProcessvalues = new System.Windows.Forms.Button();
      this.m_btShowErrors = new System.Windows.Forms.Button();
      this.m_pBottom = new System.Windows.Forms.Panel();
      this.m_btExpand = new System.Windows.Forms.Button();
      this.m_lblCursorValue = new System.Windows.Forms.Label();
      this.m_pOptions.SuspendLayout();
      this.m_pBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_lblDataName
      // 
      resources.ApplyResources(this.m_lblDataName, "m_lblDataName");
      this.m_lblDataName.Name = "m_lblDataName";
      // 
      // m_lblClose
      // 
      resources.ApplyResources(this.m_lblClose, "m_lblClose");
      this.m_lblClose.Name = "m_lblClose";
      this.m_lblClose.Click += new System.EventHandler(this.m_lblClose_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // m_panelLineColor
      // 
      this.m_panelLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this.m_panelLineColor, "m_panelLineColor");
      this.m_panelLineColor.Name = "m_panelLineColor";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // m_cbYAxisType
      // 
      this.m_cbYAxisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cbYAxisType.FormattingEnabled = true;
      this.m_cbYAxisType.Items.AddRange(new object[] {
            resources.GetString("m_cbYAxisType.Items"),
            resources.GetString("m_cbYAxisType.Items1")});
      resources.ApplyResources(this.m_cbYAxisType, "m_cbYAxisType");
      this.m_cbYAxisType.Name = "m_cbYAxisType";
      this.m_cbYAxisType.SelectedIndexChanged += new System.EventHandler(this.m_cbYAxisType_SelectedIndexChanged);
      // 
      // checkBox1
      // 
      resources.ApplyResources(this.checkBox1, "checkBox1");
      this.checkBox1.Checked = true;
      this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // m_cbLineWidth
      // 
      this.m_cbLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cbLineWidth.FormattingEnabled = true;
      this.m_cbLineWidth.Items.AddRange(new object[] {
            resources.GetString("m_cbLineWidth.Items"),
            resources.GetString("m_cbLineWidth.Items1"),
            resources.GetString("m_cbLineWidth.Items2"),
            resources.GetString("m_cbLineWidth.Items3"),
            resources.GetString("m_cbLineWidth.Items4"),
            resources.GetString("m_cbLineWidth.Items5"),
            resources.GetString("m_cbLineWidth.Items6"),
            resources.GetString("m_cbLineWidth.Items7"),
            resources.GetString("m_cbLineWidth.Items8")});
      resources.ApplyResources(this.m_cbLineWidth, "m_cbLineWidth");
      this.m_cbLineWidth.Name = "m_cbLineWidth";
      this.m_cbLineWidth.SelectedIndexChanged += new System.EventHandler(this.m_cbLineWidth_SelectedIndexChanged);
      // 
      // m_cbLineType
      // 
      this.m_cbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cbLineType.FormattingEnabled = true;
      this.m_cbLineType.Items.AddRange(new object[] {
            resources.GetString("m_cbLineType.Items"),
            resources.GetString("m_cbLineType.Items1"),
            resources.GetString("m_cbLineType.Items2"),
            resources.GetString("m_cbLineType.Items3"),
            resources.GetString("m_cbLineType.Items4")});
      resources.ApplyResources(this.m_cbLineType, "m_cbLineType");
      this.m_cbLineType.Name = "m_cbLineType";
      this.m_cbLineType.SelectedIndexChanged += new System.EventHandler(this.m_cbLineType_SelectedIndexChanged);
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // m_cbShowMinMaxValues
      // 
      resources.ApplyResources(this.m_cbShowMinMaxValues, "m_cbShowMinMaxValues");
      this.m_cbShowMinMaxValues.Name = "m_cbShowMinMaxValues";
      this.m_cbShowMinMaxValues.UseVisualStyleBackColor = true;
      this.m_cbShowMinMaxValues.CheckedChanged += new System.EventHandler(this.m_cbShowMinMaxValues_CheckedChanged);
      // 
      // m_cbCharttype
      // 
      this.m_cbCharttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cbCharttype.FormattingEnabled = true;
      this.m_cbCharttype.Items.AddRange(new object[] {
            resources.GetString("m_cbCharttype.Items"),
            resources.GetString("m_cbCharttype.Items1")});
      resources.ApplyResources(this.m_cbCharttype, "m_cbCharttype");
      this.m_cbCharttype.Name = "m_cbCharttype";
      this.m_cbCharttype.SelectedIndexChanged += new System.EventHandler(this.m_cbCharttype_SelectedIndexChanged);
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // m_pOptions
      // 
      this.m_pOptions.Controls.Add(this.m_lblSetValuesResult);
      this.m_pOptions.Controls.Add(this.m_lblAlarmsResult);
      this.m_pOptions.Controls.Add(this.m_btFilterSetValues);
      this.m_pOptions.Controls.Add(this.m_btFilterAlarms);
      this.m_pOptions.Controls.Add(this.m_tbFilterSetValues);
      this.m_pOptions.Controls.Add(this.m_tbFilterAlarms);
      this.m_pOptions.Controls.Add(this.m_btDeleteProcessValueAnnos);
      this.m_pOptions.Controls.Add(this.m_btDeleteAlarmAnnos);
      this.m_pOptions.Controls.Add(this.m_btShowProcessvalues);
      this.m_pOptions.Controls.Add(this.m_btShowErrors);
      this.m_pOptions.Controls.Add(this.label8);
      this.m_pOptions.Controls.Add(this.m_cbCharttype);
      this.m_pOptions.Controls.Add(this.m_cbShowMinMaxValues);
      this.m_pOptions.Controls.Add(this.label6);
      this.m_pOptions.Controls.Add(this.m_cbLineType);
      resources.ApplyResources(this.m_pOptions, "m_pOptions");
      this.m_pOptions.Name = "m_pOptions";
      // 
      // m_lblSetValuesResult
      // 
      resources.ApplyResources(this.m_lblSetValuesResult, "m_lblSetValuesResult");
      this.m_lblSetValuesResult.Name = "m_lblSetValuesResult";
      // 
      // m_lblAlarmsResult
      // 
      resources.ApplyResources(this.m_lblAlarmsResult, "m_lblAlarmsResult");
      this.m_lblAlarmsResult.Name = "m_lblAlarmsResult";
      // 
      // m_btFilterSetValues
      // 
      resources.ApplyResources(this.m_btFilterSetValues, "m_btFilterSetValues");
      this.m_btFilterSetValues.Name = "m_btFilterSetValues";
      this.m_btFilterSetValues.UseVisualStyleBackColor = true;
      this.m_btFilterSetValues.Click += new System.EventHandler(this.m_btFilterSetValues_Click);
      // 
      // m_btFilterAlarms
      // 
      resources.ApplyResources(this.m_btFilterAlarms, "m_btFilterAlarms");
      this.m_btFilterAlarms.Name = "m_btFilterAlarms";
      this.m_btFilterAlarms.UseVisualStyleBackColor = true;
      this.m_btFilterAlarms.Click += new System.EventHandler(this.m_btFilterAlarms_Click);
      // 
      // m_tbFilterSetValues
      // 
      resources.ApplyResources(this.m_tbFilterSetValues, "m_tbFilterSetValues");
      this.m_tbFilterSetValues.Name = "m_tbFilterSetValues";
      this.m_tbFilterSetValues.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbFilterSetValues_KeyPress);
      // 
      // m_tbFilterAlarms
      // 
      resources.ApplyResources(this.m_tbFilterAlarms, "m_tbFilterAlarms");
      this.m_tbFilterAlarms.Name = "m_tbFilterAlarms";
      this.m_tbFilterAlarms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbFilterAlarms_KeyPress);
      // 
      // m_btDeleteProcessValueAnnos
      // 
      resources.ApplyResources(this.m_btDeleteProcessValueAnnos, "m_btDeleteProcessValueAnnos");
      this.m_btDeleteProcessValueAnnos.Name = "m_btDeleteProcessValueAnnos";
      this.m_btDeleteProcessValueAnnos.UseVisualStyleBackColor = true;
      this.m_btDeleteProcessValueAnnos.Click += new System.EventHandler(this.m_btDeleteProcessValueAnnos_Click);
      // 
      // m_btDeleteAlarmAnnos
      // 
      resources.ApplyResources(this.m_btDeleteAlarmAnnos, "m_btDeleteAlarmAnnos");
      this.m_btDeleteAlarmAnnos.Name = "m_btDeleteAlarmAnnos";
      this.m_btDeleteAlarmAnnos.UseVisualStyleBackColor = true;
      this.m_btDeleteAlarmAnnos.Click += new System.EventHandler(this.m_btDeleteAlarmAnnos_Click);
      // 
      // m_btShowProcessvalues
      // 
      resources.ApplyResources(this.m_btShowProcessvalues, "m_btShowProcessvalues");
      this.m_btShowProcessvalues.Name = "m_btShowProcessvalues";
      this.m_btShowProcessvalues.UseVisualStyleBackColor = true;
      this.m_btShowProcessvalues.Click += new System.EventHandler(this.m_btShowProcessvalues_Click);
      // 
      // m_btShowErrors
      // 
      resources.ApplyResources(this.m_btShowErrors, "m_btShowErrors");
      this.m_btShowErrors.Name = "m_btShowErrors";
      this.m_btShowErrors.UseVisualStyleBackColor = true;
      this.m_btShowErrors.Click += new System.EventHandler(this.m_btShowErrors_Click);
      // 
      // m_pBottom
      // 
      this.m_pBottom.Controls.Add(this.m_btExpand);
      this.m_pBottom.Controls.Add(this.m_lblCursorValue);
      resources.ApplyResources(this.m_pBottom, "m_pBottom");
      this.m_pBottom.Name = "m_pBottom";
      // 
      // m_btExpand
      // 
      resources.ApplyResources(this.m_btExpand, "m_btExpand");
      this.m_btExpand.Name = "m_btExpand";
      this.m_btExpand.UseVisualStyleBackColor = true;
      this.m_btExpand.Click += new System.EventHandler(this.m_btExpand_Click);
      // 
      // m_lblCursorValue
      // 
      resources.ApplyResources(this.m_lblCursorValue, "m_lblCursorValue");
      this.m_lblCursorValue.Name = "m_lblCursorValue";
      // 
      // DataAnalysisSelected
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.m_pOptions);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.m_cbLineWidth);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.m_cbYAxisType);
      this.Controls.Add(this.m_panelLineColor);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.m_lblClose);
      this.Controls.Add(this.m_lblDataName);
      this.Controls.Add(this.m_pBottom);
      this.Name = "DataAnalysisSelected";
      this.m_pOptions.ResumeLayout(false);
      this.m_pOptions.PerformLayout();
      this.m_pBottom.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label m_lblDataName;
    private System.Windows.Forms.Label m_lblClose;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel m_panelLineColor;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox m_cbYAxisType;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox m_cbLineWidth;
    private System.Windows.Forms.ComboBox m_cbLineType;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.CheckBox m_cbShowMinMaxValues;
    private System.Windows.Forms.ComboBox m_cbCharttype;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Panel m_pOptions;
    private System.Windows.Forms.Panel m_pBottom;
    private System.Windows.Forms.Button m_btExpand;
    public System.Windows.Forms.Label m_lblCursorValue;
    private System.Windows.Forms.Button m_btShowErrors;
    private System.Windows.Forms.Button m_btShowProcessvalues;
    private System.Windows.Forms.Button m_btDeleteProcessValueAnnos;
    private System.Windows.Forms.Button m_btDeleteAlarmAnnos;
    private System.Windows.Forms.TextBox m_tbFilterAlarms;
    private System.Windows.Forms.Button m_btFilterSetValues;
    private System.Windows.Forms.Button m_btFilterAlarms;
    private System.Windows.Forms.TextBox m_tbFilterSetValues;
    private System.Windows.Forms.Label m_lblSetValuesResult;
    private System.Windows.Forms.Label m_lblAlarmsResult;
  }
}
