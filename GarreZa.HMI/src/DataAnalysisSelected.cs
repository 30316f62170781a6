using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Bridelor.Core;

namespace GarreZa.HMI {
  [Serializable]
  public partial class DataAnalysisSelected: UserControl {
    public DataAnalysisSelected() {
      InitializeComponent();

      m_cbYAxisType.SelectedIndex = 0;

      m_cbLineWidth.SelectedIndex = 0;

      m_cbLineType.SelectedIndex = 0;

      m_cbCharttype.SelectedIndex = 0;

      m_panelLineColor.BackColor = RandomHelper.RandomColor();
      m_panelLineColor.Click += new EventHandler(m_panelLineColor_Click);

      m_pOptions.Visible = false;
    }

    public Color LineColor {
      get { return m_panelLineColor.BackColor; }
      set { m_panelLineColor.BackColor = value; }
    }

    public int LineWidth {
      get { return m_cbLineWidth.SelectedIndex + 1; }
      set { m_cbLineWidth.SelectedIndex = value - 1; }
    }

    public int DashStyle {
      get {
        ChartDashStyle dashStyle;

        if (Enum.TryParse(m_cbLineType.SelectedItem.ToString(), out dashStyle)) {
          return (int)dashStyle;
        }

        return (int)ChartDashStyle.Solid;
      }
      set {
        ChartDashStyle dashStyle = (ChartDashStyle)value;

        m_cbLineType.SelectedItem = dashStyle.ToString();

      }
    }

    public int ChartType {
      get {
        SeriesChartType seriesChartType;

        if (Enum.TryParse(m_cbCharttype.SelectedItem.ToString(), out seriesChartType)) {
          return (int)seriesChartType;
        }

        return (int)SeriesChartType.FastLine;
      }
      set {
        SeriesChartType seriesChartType = (SeriesChartType)value;

        m_cbCharttype.SelectedItem = seriesChartType.ToString();
      }
    }

    public int YAxisType {
      get {
        if (m_cbYAxisType.SelectedIndex == 0) {
          return (int)AxisType.Primary;
        } else if (m_cbYAxisType.SelectedIndex == 1) {
          return (int)AxisType.Secondary;
        }

        return (int)AxisType.Primary;
      }
      set {
        if (value == (int)AxisType.Primary) {
          m_cbYAxisType.SelectedIndex = 0;
          return;
        } else if (value == (int)AxisType.Secondary) {
          m_cbYAxisType.SelectedIndex = 1;
          return;
        }

        m_cbYAxisType.SelectedIndex = 0;
      }
    }

    void m_panelLineColor_Click(object? sender, EventArgs e) {
      using (ColorDialog colorDialog = new ColorDialog()) {
        if (colorDialog.ShowDialog() == DialogResult.OK) {
          m_panelLineColor.BackColor = colorDialog.Color;

          if (Serie != null) {
            Serie.Color = m_panelLineColor.BackColor;
          }
        }
      }
    }

    MachineDataColumn? dataColumn;
    public MachineDataColumn DataColumn {
      get { return dataColumn!;  }
      set { 
        dataColumn = value;
        m_lblDataName.Text = dataColumn.Parameter.FullName;
      }
    }

    public Series Serie {
      get;
      set;
    }

    public Chart Chart {
      get;
      set;
    }

    private void m_lblClose_Click(object sender, EventArgs e) {
      this.Parent.Controls.Remove(this);
    }

    private void checkBox1_CheckedChanged(object sender, EventArgs e) {
      if (Serie != null) {
        Serie.Enabled = checkBox1.Checked;
      }
    }

    private void m_cbYAxisType_SelectedIndexChanged(object sender, EventArgs e) {
      if (Serie != null) {
        if (m_cbYAxisType.SelectedIndex == 0) {
          Serie.YAxisType = AxisType.Primary;
        } else if (m_cbYAxisType.SelectedIndex == 1) {
          Serie.YAxisType = AxisType.Secondary;
        } else {
          Serie.YAxisType = AxisType.Primary;
        }
      }
    }

    private void m_cbLineWidth_SelectedIndexChanged(object sender, EventArgs e) {
      if (Serie != null) {
        Serie.BorderWidth = m_cbLineWidth.SelectedIndex + 1;
      }
    }

    private void m_btExpand_Click(object sender, EventArgs e) {
      if (this.Size.Height < 150) {
        this.Size = new Size(250, 240);
        m_btExpand.Image = Properties.Resources.arrow_expanding_up;

        m_pOptions.Visible = true;

      } else {
        this.Size = new Size(250, 100);
        m_btExpand.Image = Properties.Resources.arrow_expanding_down;

        m_pOptions.Visible = false;
      }
    }

    private void m_cbLineType_SelectedIndexChanged(object sender, EventArgs e) {
      if (m_cbLineType.SelectedItem != null && Serie != null) {
        switch (m_cbLineType.SelectedItem.ToString()) {
          case "Solid": Serie.BorderDashStyle = ChartDashStyle.Solid; break;
          case "Dot": Serie.BorderDashStyle = ChartDashStyle.Dot; break;
          case "Dash": Serie.BorderDashStyle = ChartDashStyle.Dash; break;
          case "DashDot": Serie.BorderDashStyle = ChartDashStyle.DashDot; break;
          case "DashDotDot": Serie.BorderDashStyle = ChartDashStyle.DashDotDot; break;

          default:
            Serie.BorderDashStyle = ChartDashStyle.Solid;
            break;
        }
      }
    }

    private void m_cbCharttype_SelectedIndexChanged(object sender, EventArgs e) {
      SeriesChartType chartType;

      if (!Enum.TryParse(m_cbCharttype.SelectedItem.ToString(), out chartType)) {
        chartType = SeriesChartType.FastLine;
      }

      if(Serie != null) {
        this.Cursor = Cursors.WaitCursor;
        Serie.ChartType = chartType;
        this.Cursor = Cursors.Default;
      }
      
      switch(chartType) {
        case SeriesChartType.FastLine:
          FeaturesEnabling(false);
          break;
        case SeriesChartType.Line:
        case SeriesChartType.Spline:
          FeaturesEnabling(true);
          break;
      }
    }

    private void FeaturesEnabling(bool enable) {
      m_cbLineType.Enabled = enable;
      m_cbShowMinMaxValues.Enabled = enable;
    }

    private DataPoint? maxPoint;
    private DataPoint? minPoint;

    private void m_cbShowMinMaxValues_CheckedChanged(object sender, EventArgs e) {
      if (Serie == null) {
        return;
      }

      this.Cursor = Cursors.WaitCursor;

      if (m_cbShowMinMaxValues.Checked) {
        maxPoint = Serie.Points.Count > 0 ? Serie.Points.FindMaxByValue("Y") : null;
        minPoint = Serie.Points.Count > 0 ? Serie.Points.FindMinByValue("Y") : null;

        if (maxPoint == null || minPoint == null) {
          this.Cursor = Cursors.Default;
          return;
        }

        Serie.SmartLabelStyle.Enabled = true;

        maxPoint.Label = maxPoint.YValues[0].ToString("0.000");
        maxPoint["LabelStyle"] = "Top";
        maxPoint.Font = new Font("Tahoma", 9f, FontStyle.Bold);
        maxPoint.LabelForeColor = Color.Black;

        minPoint.Label = minPoint.YValues[0].ToString("0.000");
        minPoint["LabelStyle"] = "Top";
        minPoint.Font = new Font("Tahoma", 9f, FontStyle.Bold);
        minPoint.LabelForeColor = Color.Black;

        maxPoint.MarkerStyle = MarkerStyle.Diamond;
        maxPoint.MarkerSize = 10;
        maxPoint.MarkerColor = Serie.BorderColor;
        maxPoint.MarkerBorderColor = Color.Black;
        maxPoint.MarkerBorderWidth = 2;

        minPoint.MarkerStyle = MarkerStyle.Diamond;
        minPoint.MarkerSize = 10;
        minPoint.MarkerColor = Serie.BorderColor;
        minPoint.MarkerBorderColor = Color.Black;
        minPoint.MarkerBorderWidth = 2;
      } else {
        if (maxPoint != null) {
          maxPoint.Label = string.Empty;
          maxPoint.MarkerStyle = MarkerStyle.None;

          maxPoint = null;
        }

        if (minPoint != null) {
          minPoint.Label = string.Empty;
          minPoint.MarkerStyle = MarkerStyle.None;

          minPoint = null;
        }
      }

      this.Cursor = Cursors.Default;
    }

    public void ExecuteFeatures() {
      m_cbShowMinMaxValues_CheckedChanged(null, null);
    }

    private void m_btShowErrors_Click(object sender, EventArgs e) {
      if (dataColumn != null && Chart != null) {
        this.Cursor = Cursors.WaitCursor;

        try {
          m_cbCharttype.SelectedItem = "Line";
          Chart.Update();

          //Zeitraum den die Serie umfasst
          //das was am längsten in der Ablage liegt ...
          DateTime minDate = DateTime.FromOADate(Serie.Points.FindMinByValue("X").XValue);
          DateTime maxDate = DateTime.FromOADate(Serie.Points.FindMaxByValue("X").XValue);

          List<ItemAlarm> alarms = AlarmHistoryServer.GetAlarms(minDate, maxDate)
            .Where(a => a.Type == AlarmType.Alarm || a.Type == AlarmType.AlarmHighestPriority).ToList();

          RemoveAlarmAnnotations();

          if (alarms != null && alarms.Count > 0) {
            int shownCount = 0;
            for (int i = 0; i < alarms.Count; i++) {
              if (string.IsNullOrEmpty(m_tbFilterAlarms.Text) || alarms[i].AlarmText.ToLower().Contains(m_tbFilterAlarms.Text.ToLower())) {
                try {
                  var annotation = new CalloutAnnotation();
                  annotation.SmartLabelStyle.Enabled = true;
                  annotation.Text = alarms[i].AlarmText;
                  annotation.Name = "annotationAlarm" + i.ToString();
                  annotation.CalloutStyle = CalloutStyle.Borderline;

                  annotation.AnchorOffsetY = 2;
                  annotation.BackColor = Color.FromArgb(64, Color.Firebrick);
                  annotation.LineWidth = 1;
                  annotation.AllowMoving = true;
                  annotation.Font = new Font("Tahoma", 8.25f);

                  int indexOfPoint;
                  DataPoint nearestPoint = PdaChartHelper.FindNearestByXValue(Serie.Points, alarms[i].AlarmInDateTime.ToOADate(), out indexOfPoint);

                  annotation.AnchorDataPoint = nearestPoint;

                  Chart.Annotations.Add(annotation);
                  shownCount++;
                } catch {

                }
              }
            }

            m_btFilterAlarms.Enabled = true;
            m_tbFilterAlarms.Enabled = true;
            m_btDeleteAlarmAnnos.Enabled = true;

            m_lblAlarmsResult.Text = string.Format("Es wurden {0} Störungen gefunden", shownCount);
          } else {
            m_btFilterAlarms.Enabled = false;
            m_tbFilterAlarms.Enabled = false;
            m_btDeleteAlarmAnnos.Enabled = false;
            m_lblAlarmsResult.Text = string.Format("Es wurden keine Störungen gefunden");
          }
        } catch (Exception exp) {
          m_lblAlarmsResult.Text = exp.Message;
#if DEBUG
          Console.WriteLine(exp.Message);
#endif
        }

        this.Cursor = Cursors.Default;
      }
    }

    private void RemoveAlarmAnnotations() {
      if (Chart != null) {
        Annotation annotation = null;

        while ((annotation = Chart.Annotations.FirstOrDefault(a => a.Name.StartsWith("annotationAlarm"))) != null) {
          Chart.Annotations.Remove(annotation);
        }
      }
    }

    private void m_btShowProcessvalues_Click(object sender, EventArgs e) {
      if (dataColumn != null && Chart != null) {
        Application.UseWaitCursor = true;

        try {
          m_cbCharttype.SelectedItem = "Line";
          Chart.Update();

          //Zeitraum den die Serie umfasst
          //das was am längsten in der Ablage liegt ...
          DateTime minDate = DateTime.FromOADate(Serie.Points.FindMinByValue("X").XValue);
          DateTime maxDate = DateTime.FromOADate(Serie.Points.FindMaxByValue("X").XValue);

          List<ProcessValueHistoryRow>? processValueHistoryRows = null;

          RemoveSetValueAnnotations();

          if (processValueHistoryRows != null && processValueHistoryRows.Count > 0) {
            for (int i = 0; i < processValueHistoryRows.Count; i++) {
              if (string.IsNullOrEmpty(m_tbFilterSetValues.Text) || processValueHistoryRows[i].ProcessValueName.ToLower().Contains(m_tbFilterSetValues.Text.ToLower())) {
                try {
                  var annotation = new CalloutAnnotation();
                  annotation.SmartLabelStyle.Enabled = true;
                  annotation.Text = processValueHistoryRows[i].ProcessValueName + ": " + processValueHistoryRows[i].ProcessValue.ToString();
                  annotation.Name = "annotationSetValue" + i.ToString();
                  annotation.CalloutStyle = CalloutStyle.Borderline;

                  annotation.AnchorOffsetY = 2;
                  annotation.BackColor = Color.FromArgb(64, Color.SteelBlue);
                  annotation.LineWidth = 1;
                  annotation.AllowMoving = true;
                  annotation.Font = new Font("Tahoma", 8.25f);

                  int indexOfPoint;
                  DataPoint nearestPoint = PdaChartHelper.FindNearestByXValue(Serie.Points, processValueHistoryRows[i].TimeStamp.ToOADate(), out indexOfPoint);

                  annotation.AnchorDataPoint = nearestPoint;

                  Chart.Annotations.Add(annotation);
                } catch {

                }
              }
            }

            m_lblSetValuesResult.Text = string.Format("Es wurden {0} Sollwertänderungen gefunden", processValueHistoryRows.Count);
            m_btFilterSetValues.Enabled = true;
            m_tbFilterSetValues.Enabled = true;
            m_btDeleteProcessValueAnnos.Enabled = true;
          } else {
            m_btFilterSetValues.Enabled = false;
            m_tbFilterSetValues.Enabled = false;
            m_btDeleteProcessValueAnnos.Enabled = false;
            m_lblSetValuesResult.Text = string.Format("Es wurden keine Sollwertänderungen gefunden");
          }
        } catch (Exception exp) {
          m_lblSetValuesResult.Text = exp.Message;
        }

        Application.UseWaitCursor = false;
      }
    }

    private void RemoveSetValueAnnotations() {
      if (Chart != null) {
        Annotation annotation = null;

        while ((annotation = Chart.Annotations.FirstOrDefault(a => a.Name.StartsWith("annotationSetValue"))) != null) {
          Chart.Annotations.Remove(annotation);
        }
      }
    }

    private void m_btDeleteAlarmAnnos_Click(object sender, EventArgs e) {
      RemoveAlarmAnnotations();
      m_tbFilterAlarms.Text = string.Empty;
      m_lblAlarmsResult.Text = string.Empty;
      m_btFilterAlarms.Enabled = false;
      m_tbFilterAlarms.Enabled = false;
      m_btDeleteAlarmAnnos.Enabled = false;
    }

    private void m_btDeleteProcessValueAnnos_Click(object sender, EventArgs e) {
      RemoveSetValueAnnotations();
      m_tbFilterSetValues.Text = string.Empty;
      m_lblSetValuesResult.Text = string.Empty;
      m_btFilterSetValues.Enabled = false;
      m_tbFilterSetValues.Enabled = false;
      m_btDeleteProcessValueAnnos.Enabled = false;
    }

    private void m_btFilterAlarms_Click(object sender, EventArgs e) {
      if (string.IsNullOrEmpty(m_tbFilterAlarms.Text))
        return;

      m_btShowErrors_Click(null, null);

    }

    private void m_btFilterSetValues_Click(object sender, EventArgs e) {
      if (string.IsNullOrEmpty(m_tbFilterSetValues.Text))
        return;

      m_btShowProcessvalues_Click(null, null);
    }

    private void m_tbFilterAlarms_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        this.m_btFilterAlarms_Click(null, null);
      }
    }

    private void m_tbFilterSetValues_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        this.m_btFilterSetValues_Click(null, null);
      }
    }
  }
}
