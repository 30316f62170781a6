/*
 * Hosts a Telerik WPF diagram inside a Windows Forms control through an ElementHost, and styles it
 * as a logic-layer view of a sequence. The constructor creates the docked host.
 * InitLogicLayerDiagram must succeed once, with the loaded project's logic-layer setting on,
 * before FitIntoView or HighlightCurrentStep do anything, because both return early until the
 * initialized flag is set. FitIntoView restyles items, labels shapes from steps and zooms to their
 * combined bounds. HighlightCurrentStep clears every shape's effect and then gives one shape a
 * glow.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.Diagrams.Primitives;

namespace Bridelor.Core.BridelorCreator
{
	public class HostLogicLayer : UserControl
	{
		private RadDiagram m_diagram;

		/// <summary>
		/// Set only once a diagram has been attached, and checked by every public method.
		/// </summary>
		private bool LogicLayerDiagramInitialized;

		private ElementHost elementHost;

		private IContainer components;

		public HostLogicLayer()
		{
			InitializeComponent();
			SuspendLayout();
			// The host starts empty; its child diagram is attached later in InitLogicLayerDiagram.
			elementHost = new ElementHost();
			elementHost.Location = new System.Drawing.Point(0, 0);
			elementHost.Name = "elementHost1";
			elementHost.TabIndex = 0;
			elementHost.Text = "elementHost1";
			base.Controls.Add(elementHost);
			elementHost.Dock = DockStyle.Fill;
			ResumeLayout(false);
		}

		public void InitLogicLayerDiagram(BridelorCreatorSequence seq)
		{
			if (!LogicLayerDiagramInitialized)
			{
				// Returning here leaves the flag false, so a later call made after the setting is
				// enabled can still initialize.
				if (!BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableLogicLayerView)
				{
					return;
				}
				if (m_diagram == null)
				{
					m_diagram = new RadDiagram();
				}
				m_diagram.DataContext = seq;
				m_diagram.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
				m_diagram.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
				elementHost.Child = m_diagram;
				BackgroundGrid.SetLineStroke(m_diagram, new SolidColorBrush(System.Windows.Media.Colors.LightGray));
				if (seq != null && m_diagram != null)
				{
					m_diagram.DataContext = seq;
					// The diagram is rebuilt from the sequence's serialized XML. With a null seq
					// the diagram stays empty, but the flag is still set, so later calls with a
					// real sequence are ignored.
					m_diagram.Load(seq.DiagramXML);
				}
				LogicLayerDiagramInitialized = true;
			}
		}

		public void FitIntoView()
		{
			if (!LogicLayerDiagramInitialized || !BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableLogicLayerView)
			{
				return;
			}
			BackgroundPageGrid.SetIsGridVisible(m_diagram, isGridVisible: false);
			BackgroundGrid.SetLineStroke(m_diagram, new SolidColorBrush(System.Windows.Media.Colors.LightGray));
			m_diagram.Background = new SolidColorBrush(System.Windows.Media.Colors.WhiteSmoke);
			// Snapshot of both shapes and connections; both are styled here and used for the
			// bounds below.
			List<RadDiagramItem> list = m_diagram.Items.OfType<RadDiagramItem>().ToList();
			foreach (RadDiagramItem item in list)
			{
				if (item is RadDiagramConnection radDiagramConnection)
				{
					radDiagramConnection.Stroke = new SolidColorBrush(System.Windows.Media.Colors.DarkGray);
					radDiagramConnection.StrokeThickness = 2.0;
				}
				if (!(item is RadDiagramShape diagramShape))
				{
					continue;
				}
				diagramShape.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
				if (diagramShape.DataContext is BridelorCreatorSequence bridelorCreatorSequence)
				{
					// A shape is relabelled with the name of the step whose DiagramShapeID equals
					// the shape's Id. SingleOrDefault throws if two steps share that ID.
					BridelorCreatorStepBase bridelorCreatorStepBase = bridelorCreatorSequence.Steps.SingleOrDefault((BridelorCreatorStepBase s) => s.DiagramShapeID == diagramShape.Id);
					if (bridelorCreatorStepBase != null)
					{
						diagramShape.Content = bridelorCreatorStepBase.Name;
					}
				}
			}
			// An empty diagram has no bounds to measure, so the viewport is reset instead.
			if (!list.Any())
			{
				m_diagram.ResetViewport(true);
				return;
			}
			// The union of all item bounds is grown from the first item outward.
			double left = list[0].Bounds.Left;
			double right = list[0].Bounds.Right;
			double top = list[0].Bounds.Top;
			double bottom = list[0].Bounds.Bottom;
			for (int i = 1; i < list.Count; i++)
			{
				if (list[i].Bounds.Left < left)
				{
					left = list[i].Bounds.Left;
				}
				if (list[i].Bounds.Right > right)
				{
					right = list[i].Bounds.Right;
				}
				if (list[i].Bounds.Top < top)
				{
					top = list[i].Bounds.Top;
				}
				if (list[i].Bounds.Bottom > bottom)
				{
					bottom = list[i].Bounds.Bottom;
				}
			}
			// Adds 30 units of margin on each side. For example, items spanning x 100 to 300 give
			// a rect starting at 70 with width 260.
			System.Windows.Rect bounds = new System.Windows.Rect(left - 30.0, top - 30.0, right - left + 60.0, bottom - top + 60.0);
			m_diagram.BringIntoView(bounds, canvasCoordinates: true);
		}

		public void HighlightCurrentStep(BridelorCreatorStepBase stepBase)
		{
			if (!LogicLayerDiagramInitialized)
			{
				return;
			}
			if (!BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableLogicLayerView)
			{
				return;
			}
			// Every shape is reset first so that only the current step stays highlighted between
			// calls.
			List<RadDiagramItem> list = m_diagram.Items.OfType<RadDiagramItem>().ToList();
			foreach (RadDiagramItem item in list)
			{
				if (item is RadDiagramShape radDiagramShape)
				{
					radDiagramShape.Effect = null;
					radDiagramShape.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
				}
			}
			// If no shape matches, all shapes stay plain. Duplicate IDs make SingleOrDefault
			// throw.
			RadDiagramShape currentStepShape = (from s in list.OfType<RadDiagramShape>()
				where s.Id == stepBase.DiagramShapeID
				select s).SingleOrDefault();
			if (currentStepShape != null)
			{
				DropShadowEffect dropShadowEffect = new DropShadowEffect();
				dropShadowEffect.Color = System.Windows.Media.Colors.DarkBlue;
				dropShadowEffect.BlurRadius = 60.0;
				// A zero shadow depth centres the shadow under the shape, so it shows as an even
				// glow rather than an offset shadow.
				dropShadowEffect.ShadowDepth = 0.0;
				dropShadowEffect.Opacity = 1.0;
				currentStepShape.Effect = dropShadowEffect;
				currentStepShape.Foreground = new SolidColorBrush(System.Windows.Media.Colors.LightGoldenrodYellow);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The container comes from InitializeComponent and is disposed only on an explicit
			// dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
