/*
 * A WinForms dialog for manual control of one drive: jog, forward, backward and stop touch
 * buttons, two moving lamps and a global fault reset. The caller constructs it, which lays out the
 * controls, then calls InitDriverControl. That call builds a private ADS controller from the given
 * controller's address, port and cycle time, binds each control to a PLC boolean symbol and
 * connects. Dispose disconnects that private controller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bridelor.Core.Controls;
using Bridelor.Core.Properties;
using TwinCAT.Ads;

namespace Bridelor.Core;

public class BridelorDriverDrive1FwdRwd : Form
{
	/// <summary>
	/// The dialog's own controller, null until InitDriverControl runs and again after Dispose.
	/// </summary>
	private AdsController adsControllerDriver;
	private IContainer components;

	private VarButtonTouch m_vbJogPlus;

	private VarButtonTouch m_vbJogMinus;

	private GroupBox groupBox2;

	private Label m_lblText;

	private Panel panel1;

	private Button m_btClose;

	private VarPicture m_vpMovingPlus;

	private Label label31;

	private VarPicture m_vpMovingMinus;

	private VarButtonTouch m_vbGlobalReset;

	private VarButtonTouch m_vbBackwardOn;

	private VarButtonTouch m_vbForwardOn;

	private VarButtonTouch m_vbStop;

	private Label label1;

	/// <summary>
	/// Must be called after construction, because the controls exist only once InitializeComponent
	/// has run. The symbol names are prefixes: with In "MAIN.fbDrive1", Stop binds
	/// "MAIN.fbDrive1.HMIButtons.bStop".
	/// </summary>
	public void InitDriverControl(AdsController Controller, string TwinCatSymbolNameIn, string TwinCatSymbolNameOut)
	{
		// A null or empty address uses the port-only constructor. The passed controller supplies
		// only address, port and cycle time.
		if (string.IsNullOrEmpty(Controller.DeviceAdress))
		{
			adsControllerDriver = new AdsController(Controller.DevicePort, Controller.globalCycleTime);
		}
		else
		{
			adsControllerDriver = new AdsController(Controller.DeviceAdress, Controller.DevicePort, Controller.globalCycleTime);
		}
		// Buttons bind under the In symbol and lamps under the Out symbol.
		m_vbJogMinus.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogBackwards", typeof(bool));
		m_vbJogPlus.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogForward", typeof(bool));
		m_vbForwardOn.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnForward", typeof(bool));
		m_vbBackwardOn.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnBackward", typeof(bool));
		m_vbStop.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bStop", typeof(bool));
		// Each button watches the same item it writes.
		m_vbJogMinus.VariableWatch = m_vbJogMinus.Variable;
		m_vbJogPlus.VariableWatch = m_vbJogPlus.Variable;
		m_vbForwardOn.VariableWatch = m_vbForwardOn.Variable;
		m_vbBackwardOn.VariableWatch = m_vbBackwardOn.Variable;
		m_vbStop.VariableWatch = m_vbStop.Variable;
		m_vpMovingPlus.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingForward", typeof(bool));
		m_vpMovingMinus.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingBackward", typeof(bool));
		// The reset symbol is a fixed global path and ignores both symbol names passed in.
		m_vbGlobalReset.Variable = new ItemAds(adsControllerDriver, "GVL_Global_HMI.stHmiIf.xHmiFaultReset", typeof(bool));
		// Connect runs only after every item is bound, so all of them are created on this dialog's
		// own controller, never on the one passed in.
		adsControllerDriver.Connect();
	}

	public override string Text
	{
		get
		{
			// The Text getter can run before InitializeComponent has created the label, so it
			// returns empty then.
			if (m_lblText == null)
			{
				return string.Empty;
			}
			return ((Control)m_lblText).Text;
		}
		// The setter has no null check and relies on the constructor having created the label.
		set
		{
			((Control)m_lblText).Text = value;
		}
	}

	protected override void OnClosing(CancelEventArgs e)
	{
		// Nothing is disconnected here; the controller is released only in Dispose.
		base.OnClosing(e);
	}

	public BridelorDriverDrive1FwdRwd()
	{
		InitializeComponent();
	}

	private void m_btClose_Click(object sender, EventArgs e)
	{
		((Form)this).Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		// Setting the field to null after Disconnect means a second Dispose call skips the
		// disconnect.
		if (disposing && adsControllerDriver != null)
		{
			adsControllerDriver.Disconnect();
			adsControllerDriver = null;
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Every Variable and VariableWatch is left null here; the live PLC bindings are attached later
	/// by InitDriverControl.
	/// </summary>
	private void InitializeComponent()
	{
		groupBox2 = new GroupBox();
		label31 = new Label();
		m_lblText = new Label();
		panel1 = new Panel();
		m_btClose = new Button();
		m_vbGlobalReset = new VarButtonTouch();
		m_vbForwardOn = new VarButtonTouch();
		m_vbStop = new VarButtonTouch();
		m_vbBackwardOn = new VarButtonTouch();
		m_vpMovingMinus = new VarPicture();
		m_vpMovingPlus = new VarPicture();
		m_vbJogPlus = new VarButtonTouch();
		m_vbJogMinus = new VarButtonTouch();
		label1 = new Label();
		((Control)groupBox2).SuspendLayout();
		((Control)panel1).SuspendLayout();
		((ISupportInitialize)m_vpMovingMinus).BeginInit();
		((ISupportInitialize)m_vpMovingPlus).BeginInit();
		((Control)this).SuspendLayout();
		((Control)groupBox2).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		((Control)groupBox2).Controls.Add((Control)(object)label1);
		((Control)groupBox2).Controls.Add((Control)(object)m_vbForwardOn);
		((Control)groupBox2).Controls.Add((Control)(object)m_vbStop);
		((Control)groupBox2).Controls.Add((Control)(object)m_vbBackwardOn);
		((Control)groupBox2).Controls.Add((Control)(object)m_vpMovingMinus);
		((Control)groupBox2).Controls.Add((Control)(object)m_vpMovingPlus);
		((Control)groupBox2).Controls.Add((Control)(object)label31);
		((Control)groupBox2).Controls.Add((Control)(object)m_vbJogPlus);
		((Control)groupBox2).Controls.Add((Control)(object)m_vbJogMinus);
		((Control)groupBox2).Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((Control)groupBox2).Location = new Point(6, 46);
		((Control)groupBox2).Name = "groupBox2";
		((Control)groupBox2).Size = new Size(624, 288);
		((Control)groupBox2).TabIndex = 87;
		groupBox2.TabStop = false;
		((Control)groupBox2).Text = "Control";
		((Control)label31).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)label31).Location = new Point(162, 26);
		((Control)label31).Name = "label31";
		((Control)label31).Size = new Size(91, 32);
		((Control)label31).TabIndex = 82;
		((Control)label31).Text = "Drive Moving Forward (+)";
		label31.TextAlign = ContentAlignment.BottomCenter;
		((Control)m_lblText).Dock = DockStyle.Top;
		((Control)m_lblText).Font = new Font("Tahoma", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)m_lblText).Location = new Point(3, 3);
		((Control)m_lblText).Margin = new Padding(10);
		((Control)m_lblText).Name = "m_lblText";
		((Control)m_lblText).Size = new Size(634, 30);
		((Control)m_lblText).TabIndex = 89;
		((Control)m_lblText).Text = "Bridelor Driver 1 Drive Forward Rearward";
		((Control)panel1).Controls.Add((Control)(object)m_vbGlobalReset);
		((Control)panel1).Controls.Add((Control)(object)m_btClose);
		((Control)panel1).Dock = DockStyle.Bottom;
		((Control)panel1).Location = new Point(3, 337);
		((Control)panel1).Name = "panel1";
		((Control)panel1).Size = new Size(634, 45);
		((Control)panel1).TabIndex = 90;
		((Control)m_btClose).Dock = DockStyle.Right;
		((Control)m_btClose).Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
		((ButtonBase)m_btClose).Image = (Image)(object)Resources.metro_logout;
		((ButtonBase)m_btClose).ImageAlign = ContentAlignment.MiddleLeft;
		((Control)m_btClose).Location = new Point(474, 0);
		((Control)m_btClose).Name = "m_btClose";
		((Control)m_btClose).Size = new Size(160, 45);
		((Control)m_btClose).TabIndex = 0;
		((Control)m_btClose).Text = "    Close";
		((ButtonBase)m_btClose).UseVisualStyleBackColor = true;
		((Control)m_btClose).Click += m_btClose_Click;
		((Control)m_vbGlobalReset).BackColor = Color.Transparent;
		((VarButtonTouch)m_vbGlobalReset).BackColorOff = Color.Transparent;
		((VarButtonTouch)m_vbGlobalReset).BackColorOn = Color.LightBlue;
		((VarButtonTouch)m_vbGlobalReset).DisableInverted = false;
		((Control)m_vbGlobalReset).Dock = DockStyle.Left;
		((Control)m_vbGlobalReset).Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
		((ButtonBase)m_vbGlobalReset).Image = (Image)(object)Resources.Restart;
		((ButtonBase)m_vbGlobalReset).ImageAlign = ContentAlignment.MiddleLeft;
		((VarButtonTouch)m_vbGlobalReset).ImageOff = null;
		((VarButtonTouch)m_vbGlobalReset).ImageOn = null;
		((Control)m_vbGlobalReset).Location = new Point(0, 0);
		((VarButtonTouch)m_vbGlobalReset).Mode = VarButtonMode.Switch;
		((Control)m_vbGlobalReset).Name = "m_vbGlobalReset";
		((Control)m_vbGlobalReset).Padding = new Padding(6);
		((Control)m_vbGlobalReset).Size = new Size(169, 45);
		((Control)m_vbGlobalReset).TabIndex = 416;
		((Control)m_vbGlobalReset).Text = "     Global reset";
		((ButtonBase)m_vbGlobalReset).UseVisualStyleBackColor = false;
		((VarButtonTouch)m_vbGlobalReset).Variable = null;
		((VarButtonTouch)m_vbGlobalReset).VariableDisable = null;
		((VarButtonTouch)m_vbGlobalReset).VariableWatch = null;
		((VarButtonTouch)m_vbForwardOn).BackColorOff = Color.Transparent;
		((VarButtonTouch)m_vbForwardOn).BackColorOn = Color.SkyBlue;
		((VarButtonTouch)m_vbForwardOn).DisableInverted = false;
		((Control)m_vbForwardOn).Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((VarButtonTouch)m_vbForwardOn).ImageOff = null;
		((VarButtonTouch)m_vbForwardOn).ImageOn = null;
		((Control)m_vbForwardOn).Location = new Point(6, 122);
		((VarButtonTouch)m_vbForwardOn).Mode = VarButtonMode.Switch;
		((Control)m_vbForwardOn).Name = "m_vbForwardOn";
		((Control)m_vbForwardOn).Size = new Size(150, 45);
		((Control)m_vbForwardOn).TabIndex = 87;
		((Control)m_vbForwardOn).Text = "Forward";
		((ButtonBase)m_vbForwardOn).UseVisualStyleBackColor = true;
		((VarButtonTouch)m_vbForwardOn).Variable = null;
		((VarButtonTouch)m_vbForwardOn).VariableDisable = null;
		((VarButtonTouch)m_vbForwardOn).VariableWatch = null;
		((VarButtonTouch)m_vbStop).BackColorOff = Color.Transparent;
		((VarButtonTouch)m_vbStop).BackColorOn = Color.SkyBlue;
		((VarButtonTouch)m_vbStop).DisableInverted = false;
		((Control)m_vbStop).Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((VarButtonTouch)m_vbStop).ImageOff = null;
		((VarButtonTouch)m_vbStop).ImageOn = null;
		((Control)m_vbStop).Location = new Point(6, 224);
		((VarButtonTouch)m_vbStop).Mode = VarButtonMode.Switch;
		((Control)m_vbStop).Name = "m_vbStop";
		((Control)m_vbStop).Size = new Size(150, 45);
		((Control)m_vbStop).TabIndex = 86;
		((Control)m_vbStop).Text = "Stop";
		((ButtonBase)m_vbStop).UseVisualStyleBackColor = true;
		((VarButtonTouch)m_vbStop).Variable = null;
		((VarButtonTouch)m_vbStop).VariableDisable = null;
		((VarButtonTouch)m_vbStop).VariableWatch = null;
		((VarButtonTouch)m_vbBackwardOn).BackColorOff = Color.Transparent;
		((VarButtonTouch)m_vbBackwardOn).BackColorOn = Color.SkyBlue;
		((VarButtonTouch)m_vbBackwardOn).DisableInverted = false;
		((Control)m_vbBackwardOn).Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((VarButtonTouch)m_vbBackwardOn).ImageOff = null;
		((VarButtonTouch)m_vbBackwardOn).ImageOn = null;
		((Control)m_vbBackwardOn).Location = new Point(6, 173);
		((VarButtonTouch)m_vbBackwardOn).Mode = VarButtonMode.Switch;
		((Control)m_vbBackwardOn).Name = "m_vbBackwardOn";
		((Control)m_vbBackwardOn).Size = new Size(150, 45);
		((Control)m_vbBackwardOn).TabIndex = 85;
		((Control)m_vbBackwardOn).Text = "Backward";
		((ButtonBase)m_vbBackwardOn).UseVisualStyleBackColor = true;
		((VarButtonTouch)m_vbBackwardOn).Variable = null;
		((VarButtonTouch)m_vbBackwardOn).VariableDisable = null;
		((VarButtonTouch)m_vbBackwardOn).VariableWatch = null;
		((VarPicture)m_vpMovingMinus).ImageOff = Resources.circle_gray;
		((VarPicture)m_vpMovingMinus).ImageOn = Resources.circle_green;
		((Control)m_vpMovingMinus).Location = new Point(187, 175);
		((Control)m_vpMovingMinus).Name = "m_vpMovingMinus";
		((Control)m_vpMovingMinus).Size = new Size(40, 40);
		m_vpMovingMinus.TabIndex = 83;
		m_vpMovingMinus.TabStop = false;
		((VarPicture)m_vpMovingMinus).Variable = null;
		((VarPicture)m_vpMovingPlus).ImageOff = Resources.circle_gray;
		((VarPicture)m_vpMovingPlus).ImageOn = Resources.circle_green;
		((Control)m_vpMovingPlus).Location = new Point(187, 73);
		((Control)m_vpMovingPlus).Name = "m_vpMovingPlus";
		((Control)m_vpMovingPlus).Size = new Size(40, 40);
		m_vpMovingPlus.TabIndex = 81;
		m_vpMovingPlus.TabStop = false;
		((VarPicture)m_vpMovingPlus).Variable = null;
		((Control)m_vbJogPlus).BackColor = Color.Transparent;
		((VarButtonTouch)m_vbJogPlus).BackColorOff = Color.Transparent;
		((VarButtonTouch)m_vbJogPlus).BackColorOn = Color.SkyBlue;
		((VarButtonTouch)m_vbJogPlus).DisableInverted = false;
		((Control)m_vbJogPlus).Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((VarButtonTouch)m_vbJogPlus).ImageOff = null;
		((VarButtonTouch)m_vbJogPlus).ImageOn = null;
		((Control)m_vbJogPlus).Location = new Point(6, 20);
		((VarButtonTouch)m_vbJogPlus).Mode = VarButtonMode.Switch;
		((Control)m_vbJogPlus).Name = "m_vbJogPlus";
		((Control)m_vbJogPlus).Size = new Size(150, 45);
		((Control)m_vbJogPlus).TabIndex = 42;
		((Control)m_vbJogPlus).Text = "Jog+";
		((ButtonBase)m_vbJogPlus).UseVisualStyleBackColor = false;
		((VarButtonTouch)m_vbJogPlus).Variable = null;
		((VarButtonTouch)m_vbJogPlus).VariableDisable = null;
		((VarButtonTouch)m_vbJogPlus).VariableWatch = null;
		((VarButtonTouch)m_vbJogMinus).BackColorOff = Color.Transparent;
		((VarButtonTouch)m_vbJogMinus).BackColorOn = Color.SkyBlue;
		((VarButtonTouch)m_vbJogMinus).DisableInverted = false;
		((Control)m_vbJogMinus).Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((VarButtonTouch)m_vbJogMinus).ImageOff = null;
		((VarButtonTouch)m_vbJogMinus).ImageOn = null;
		((Control)m_vbJogMinus).Location = new Point(6, 71);
		((VarButtonTouch)m_vbJogMinus).Mode = VarButtonMode.Switch;
		((Control)m_vbJogMinus).Name = "m_vbJogMinus";
		((Control)m_vbJogMinus).Size = new Size(150, 45);
		((Control)m_vbJogMinus).TabIndex = 43;
		((Control)m_vbJogMinus).Text = "Jog-";
		((ButtonBase)m_vbJogMinus).UseVisualStyleBackColor = true;
		((VarButtonTouch)m_vbJogMinus).Variable = null;
		((VarButtonTouch)m_vbJogMinus).VariableDisable = null;
		((VarButtonTouch)m_vbJogMinus).VariableWatch = null;
		((Control)label1).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)label1).Location = new Point(162, 128);
		((Control)label1).Name = "label1";
		((Control)label1).Size = new Size(91, 32);
		((Control)label1).TabIndex = 88;
		((Control)label1).Text = "Drive Moving Backward (-)";
		label1.TextAlign = ContentAlignment.BottomCenter;
		((ContainerControl)this).AutoScaleMode = AutoScaleMode.None;
		((Control)this).ClientSize = new Size(640, 385);
		((Control)this).Controls.Add((Control)(object)panel1);
		((Control)this).Controls.Add((Control)(object)m_lblText);
		((Control)this).Controls.Add((Control)(object)groupBox2);
		((Control)this).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Form)this).FormBorderStyle = FormBorderStyle.FixedToolWindow;
		((Control)this).Name = "BridelorDriverDrive1FwdRwd";
		((Control)this).Padding = new Padding(3);
		((Control)groupBox2).ResumeLayout(false);
		((Control)panel1).ResumeLayout(false);
		((ISupportInitialize)m_vpMovingMinus).EndInit();
		((ISupportInitialize)m_vpMovingPlus).EndInit();
		((Control)this).ResumeLayout(false);
	}
}
