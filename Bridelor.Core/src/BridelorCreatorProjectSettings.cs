/*
 * Holds a project's state: descriptive fields, generation settings, plants, HMI pages and language
 * data. Each value sits behind a setter that skips unchanged values and otherwise raises
 * PropertyChanged with the property's name. The constructor creates and hooks every child object
 * and collection except Languages. The handlers re-raise child and item notifications through the
 * same event, so one subscriber on the project hears changes in the hooked children and items, and
 * collection adds and removes also raise the collection's name. ExportSettingsAsPdf turns the
 * generation settings into six two-column tables drawn through BridelorPdf, with one label width
 * shared by all of them.
 */
using Newtonsoft.Json;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using Bridelor.Core.BridelorCreatorTypes.HMIPage;
using System.Collections.Specialized;

namespace Bridelor.Core
{
	/// <summary>
	/// Root object that the project file deserializes into; its PropertyChanged mixes its own
	/// changes with events forwarded from children and items.
	/// </summary>
	public class BridelorCreatorProjectSettings : INotifyPropertyChanged
	{
		#region ----- Project related -----

		/// <summary>
		/// Backing fields for the notifying properties below; only the setters write them, so every
		/// change passes the equality check and notification.
		/// </summary>
		private string projectName;
		private string projectFilePath;
		private string projectVersion;
		private string notes;
		private int studioBuild;
		private bool sampleProject;


		private BridelorCreatorContactDetails contactDetails;
		private DateTime created;
		private DateTime lastSaved;

		#endregion

		private BridelorCreatorGenerationSettings generationSettings;
		private ObservableCollection<BridelorCreatorPlant> bridelorCreatorPlants;
		private ObservableCollection<HMIPageItem> hmiPages;

		private ObservableCollection<LanguageId> languages;
		private LanguageId languageDefault;
		private SystemLanguageItems systemLanguageItems;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Collections and children are assigned through the properties, so each assignment already
		/// raises its own PropertyChanged. Languages gets no handler, so changes to its contents
		/// raise nothing.
		/// </summary>
		public BridelorCreatorProjectSettings()
		{			
			this.BridelorCreatorPlants = new ObservableCollection<BridelorCreatorPlant>();
			this.BridelorCreatorPlants.CollectionChanged += BridelorCreatorPlants_CollectionChanged;

			this.GenerationSettings = new BridelorCreatorGenerationSettings();
			this.GenerationSettings.PropertyChanged += Any_PropertyChanged;

			this.ContactDetails = new BridelorCreatorContactDetails();
			this.ContactDetails.PropertyChanged += Any_PropertyChanged;

			this.SystemLanguageItems = new SystemLanguageItems();
			this.SystemLanguageItems.PropertyChanged += Any_PropertyChanged;

			this.HMIPages = new ObservableCollection<HMIPageItem>();
			this.HMIPages.CollectionChanged += HMIPages_CollectionChanged;

			this.Languages = new ObservableCollection<LanguageId>();
		}

		/// <summary>
		/// Add hooks only the item at NewStartingIndex, which covers the single-item events that
		/// ObservableCollection.Add and Insert raise. Remove unhooks every old item. Both raise
		/// HMIPages with the collection as sender; Replace, Move and Reset raise nothing.
		/// </summary>
		private void HMIPages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				HMIPages[e.NewStartingIndex].PropertyChanged += HMIPages_PropertyChanged;
				this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("HMIPages"));
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach (HMIPageItem item in e.OldItems) item.PropertyChanged -= HMIPages_PropertyChanged;
				this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("HMIPages"));
			}
		}

		/// <summary>
		/// Passes the item's event on unchanged, so listeners see the page item as sender and its
		/// own property name, not HMIPages.
		/// </summary>
		private void HMIPages_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(sender, e);
		}

		/// <summary>
		/// Same pattern for plants: adding a plant at index 2 hooks BridelorCreatorPlants[2] and
		/// raises BridelorCreatorPlants.
		/// </summary>
		private void BridelorCreatorPlants_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				BridelorCreatorPlants[e.NewStartingIndex].PropertyChanged += Plants_PropertyChanged;
				this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("BridelorCreatorPlants"));
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove)
			{				
				foreach (BridelorCreatorPlant item in e.OldItems) item.PropertyChanged -= Plants_PropertyChanged;
				this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("BridelorCreatorPlants"));
			}
		}

		private void Plants_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(sender, e);
		}

		/// <summary>
		/// Shared forwarder for the three single children hooked in the constructor: generation
		/// settings, contact details and system language items.
		/// </summary>
		private void Any_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(sender, e);
        }

        #region ----- Project related -----

        /// <summary>
        /// Name of the project
        /// </summary>
        public string ProjectName { get => projectName;
			set
			{
                // The ordinal comparison counts a change of letter case as a change; an equal
                // value returns early and raises nothing.
                if (string.Equals(projectName, value, StringComparison.Ordinal))
				{
					return;
				}
				projectName = value;
                RaisePropertyChanged();
            }
		}

		public string ProjectFilePath {
			get => projectFilePath;
			set
			{
                if (string.Equals(projectFilePath, value, StringComparison.Ordinal))
				{
					return;
				}
				projectFilePath = value;
                RaisePropertyChanged();
            }
		}

		/// <summary>
		/// Derived from ProjectFilePath on each read, left out of JSON and property grids, and
		/// raises no change event of its own.
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string ProjectDirectory {
			get
			{
				return System.IO.Path.GetDirectoryName(ProjectFilePath);
			}
		}

		/// <summary>
		/// Project Version
		/// </summary>
		public string ProjectVersion {
			get => projectVersion;
			set
			{
                if (string.Equals(projectVersion, value, StringComparison.Ordinal))
				{
					return;
				}
				projectVersion = value;
                RaisePropertyChanged();
            }
		}

		public string Notes {
			get => notes;
			set
			{
                if (string.Equals(notes, value, StringComparison.Ordinal))
				{
					return;
				}
				notes = value;
                RaisePropertyChanged();
            }
		}

		public int StudioBuild {
			get => studioBuild;
			set
			{
				if (studioBuild == value)
				{
					return;
				}

				studioBuild = value;
				RaisePropertyChanged();
            }
		}

		public bool SampleProject {
			get => sampleProject;
			set
			{
				if (sampleProject == value)
				{
					return;
				}
				sampleProject = value;
                RaisePropertyChanged();
            }
		}



		public BridelorCreatorContactDetails ContactDetails {
			get => contactDetails;
			set
			{
                // The static object.Equals treats a different instance as a change unless the type
                // overrides equality.
                if (Equals(contactDetails, value))
				{
					return;
				}
				contactDetails = value;
                RaisePropertyChanged();
            }
		}

		public DateTime Created {
			get => created;
			set
			{
                // DateTime.Equals compares ticks only, so values differing just in Kind count as
                // equal and raise nothing.
                if (DateTime.Equals(created, value))
				{
					return;
				}

				created = value;
                RaisePropertyChanged();
            }
		}

		public DateTime LastSaved {
			get => lastSaved;
			set
			{
                if (DateTime.Equals(lastSaved, value))
				{
					return;
				}

				lastSaved = value;
                RaisePropertyChanged();
            }
		}


		#endregion

		public BridelorCreatorGenerationSettings GenerationSettings {
			get => generationSettings;
			set
			{
                if (Equals(generationSettings, value))
				{
					return;
				}
				generationSettings = value;
                RaisePropertyChanged();
            }
		}

		public ObservableCollection<BridelorCreatorPlant> BridelorCreatorPlants
		{
			get => bridelorCreatorPlants;
			set
			{ 
                if (Equals(bridelorCreatorPlants, value))
				{
					return;
				}
				bridelorCreatorPlants = value;
                RaisePropertyChanged();
            }
		}

		public ObservableCollection<HMIPageItem> HMIPages {
			get => hmiPages;
			set
			{
                if (Equals(hmiPages, value))
				{
					return;
				}
				hmiPages = value;
                RaisePropertyChanged();
            }
		}

		/// <summary>
		/// Exports Generation Settings as PDFDocument
		/// </summary>
		/// <returns></returns>
		public DocumentHirarchyTree ExportSettingsAsPdf(PdfDocument document, int[] margins)
		{
			// Without generation settings, an empty tree is returned and nothing is drawn.
			if (this.GenerationSettings == null)
			{
				return new DocumentHirarchyTree();
			}

			DocInfo DocumentInfo = new DocInfo(margins)
			{
				HeaderText = "Generation Settings",
				PageOrientation = PageOrientation.Portrait,
				PageSize = PageSize.A4
			};

			// One group header with StartIndex 0 and EndIndex 1, spanning the label and value
			// columns; its Text is set per table.
			List<GroupHeader> groups = new List<GroupHeader> {new GroupHeader {
				StartIndex = 0,
				EndIndex = 1,
			}};

			var tableInfo = new TableInfo(groups)
			{
                HeaderFont = new XFont(BridelorPdf.DefaultFontFamily, 6),
                DataFont = new XFont(BridelorPdf.DefaultFontFamily, 6),
            };

			// Column 0 holds the label at a fixed width computed below, and column 1 takes the
			// remaining width. This same array is handed to every table.
			ColumnInfo[] default_columns = new ColumnInfo[] {new ColumnInfo
			{
				FitMode = FitMode.Fixed
			}, new ColumnInfo
			{
				FitMode = FitMode.Fill
			} };

			// Half-transparent light grey (alpha 128, each colour channel 236), used as the
			// background of every label cell.
			XColor evenOddColor = XColor.FromArgb(128, 236, 236, 236);

			var GS = this.GenerationSettings;

			// Each entry is one table: header info, columns, and rows of label cell and value.
			var tupleList = new List<Tuple<TableInfo, ColumnInfo[], object[][]>>();

			// Each table takes its own Clone of the template before its group header text is set.
			var ti = tableInfo.Clone();
			ti.GroupHeaders[0].Text = "PLC Code Generator";
			var data = new object[][]
			{
				new object[]{ new ColoredDataCell(evenOddColor, "Add Automatic Release Jumps"), GS.AddAutomaticReleaseJumps},
				new object[]{ new ColoredDataCell(evenOddColor, "Add Licensing Code"), GS.AddLicensingCode},
				new object[]{ new ColoredDataCell(evenOddColor, "Basic Lib Version"), GS.BasicLibVersion},
			};
			tupleList.Add(new Tuple<TableInfo, ColumnInfo[], object[][]>(ti, default_columns, data));

			ti = tableInfo.Clone();
			ti.GroupHeaders[0].Text = "HMI Common";

			data = new object[][]
			{
				new object[]{ new ColoredDataCell(evenOddColor, "Add empty Start Page"), GS.AddEmptyStartpage},
				new object[]{ new ColoredDataCell(evenOddColor, "HMI Window Mode"), GS.WindowMode},
				new object[]{ new ColoredDataCell(evenOddColor, "Keep Source Files"), GS.KeepSourceFiles},
				new object[]{ new ColoredDataCell(evenOddColor, "PLC Interval"), GS.PlcInterval},
				new object[]{ new ColoredDataCell(evenOddColor, "Title"), GS.Title},
			}; tupleList.Add(new Tuple<TableInfo, ColumnInfo[], object[][]>(ti, default_columns, data));

			ti = tableInfo.Clone();
			ti.GroupHeaders[0].Text = "Target Windows Settings";
			data = new object[][]
			{
				new object[]{ new ColoredDataCell(evenOddColor, "Network Share"), GS.NetworkShare},
				new object[]{ new ColoredDataCell(evenOddColor, "Target Machine Name"), GS.TargetSystem +""},
				new object[]{ new ColoredDataCell(evenOddColor, "Transfer HMI Files"), GS.TransferHmiFiles},
			}; tupleList.Add(new Tuple<TableInfo, ColumnInfo[], object[][]>(ti, default_columns, data));

			ti = tableInfo.Clone();
			ti.GroupHeaders[0].Text = "Target OPC UA Settings";
			data = new object[][]
			{
				new object[]{ new ColoredDataCell(evenOddColor, "Security Mode"), GS.OpcUaSecurityMode},
				new object[]{ new ColoredDataCell(evenOddColor, "Security Policy"), GS.OpcUaSecurityPolicy},
				new object[]{ new ColoredDataCell(evenOddColor, "Server Adress"), GS.OpcUaAddress},
				new object[]{ new ColoredDataCell(evenOddColor, "Server Username"), GS.OpcUaUsername},
			}; tupleList.Add(new Tuple<TableInfo, ColumnInfo[], object[][]>(ti, default_columns, data));

			ti = tableInfo.Clone();
			ti.GroupHeaders[0].Text = "Target System Settings";
			data = new object[][]
			{
				new object[]{ new ColoredDataCell(evenOddColor, "Target System"), GS.TargetSystem},
			}; tupleList.Add(new Tuple<TableInfo, ColumnInfo[], object[][]>(ti, default_columns, data));

			ti = tableInfo.Clone();
			ti.GroupHeaders[0].Text = "Target TwinCat 3 Settings";
			data = new object[][]
			{
				new object[]{ new ColoredDataCell(evenOddColor, "TwinCAT AMS Net Id"), GS.TwinCatAmsNetId},
				new object[]{ new ColoredDataCell(evenOddColor, "TwinCAT PLC local"), GS.TwinCatLocal },
				new object[]{ new ColoredDataCell(evenOddColor, "TwinCAT PLC Port"), GS.TwinCatPlcPort},
			}; tupleList.Add(new Tuple<TableInfo, ColumnInfo[], object[][]>(ti, default_columns, data));

			TableInfo[] _TableInfo = new TableInfo[tupleList.Count];
			ColumnInfo[][] _ColInfo = new ColumnInfo[tupleList.Count][];
			object[][][] _Data = new object[tupleList.Count][][];

			// Gathers the label cell of every row from all six tables, 19 in total (3+5+3+4+1+3).
			// This lets a single width fit the widest label on the whole page group.
			List<object> columnHelperXX = new List<object>(128);
            foreach (var element in tupleList)
            {
                foreach (var subelement in element.Item3)
                {
					columnHelperXX.Add(subelement[0]);
				}
			}
			double column1Width = BridelorPdf.GetMaxColumnWidth(columnHelperXX, tableInfo.DataFont, tableInfo.TextMargin);

			// Every entry carries the same default_columns array, so each pass writes the same
			// FixedWidth into the same slot. The tuples are split into three parallel arrays,
			// where index i describes table i.
			for (int i = 0; i < tupleList.Count; i++)
			{
				_TableInfo[i] = tupleList[i].Item1;
				_ColInfo[i] = tupleList[i].Item2;
				_ColInfo[i][0].FixedWidth = column1Width;
				_Data[i] = tupleList[i].Item3;
			}

			// Draws the six tables in list order; the result is wrapped in a DocumentHirarchyTree
			// named Generation Settings for the caller.
			var table = BridelorPdf.DrawMultibleTables(document, DocumentInfo, _Data, _ColInfo, _TableInfo, 0);

			return new DocumentHirarchyTree(table)
			{
				GroupName = "Generation Settings"
			};

		}

		/// <summary>
		/// The list of supported languages for this project
		/// </summary>
		public ObservableCollection<LanguageId> Languages
		{
			get => languages;
			set
			{
                if (Equals(languages, value))
				{
					return;
				}
				languages = value;
				RaisePropertyChanged();
            }
		}

		/// <summary>
		/// The default language for this project
		/// </summary>
		public LanguageId LanguageDefault
		{
			get => languageDefault;
			set
			{
				if (languageDefault == value)
				{
					return;
				}

				languageDefault = value;
				RaisePropertyChanged();
            }
		}

		public SystemLanguageItems SystemLanguageItems {
			get => systemLanguageItems;
			set
			{
                if (Equals(systemLanguageItems, value))
				{
					return;
				}

				systemLanguageItems = value;
                RaisePropertyChanged();
            }
		}

		/// <summary>
		/// CallerMemberName supplies the calling property's name, so each setter raises its own
		/// name with this object as sender, unlike the forwarded events.
		/// </summary>
		protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
