/*
 * A Windows Forms window that loads per-part armor tables from CSV files and filters them by sex,
 * job, rarity, name text, slot count and production type. It lists the matching names, shows the
 * chosen entry's per-level cost, slot, defense and resistance figures, and fills a grid of upgrade
 * materials. Most filter controls call rePaint, which rebuilds keyList and the list box. Picking a
 * name refreshes the detail labels, then rebuilds the grid through clearDataGridViewMaterial
 * followed by setDataGridViewMaterial, which may recurse through the entry's derivation sources.
 * Materials are gathered in sorted dictionaries whose string[8] values hold one count per level,
 * with slot 0 for counts merged from sources. A multi-selection list can combine several entries
 * into one grid, the grid can be copied as fixed-width text, and public methods read and write
 * save list files and their index.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using System.Collections.Generic;

namespace MHF_protmat
{
	/// <summary>
	/// A single form class: its state lives in the fields below and in the controls, and each piece
	/// of work starts from an event handler.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private ComboBox comboBoxRare;
		private ListBox listBoxProtection;
		private GroupBox groupBox1;
		private Label label1;
		private Panel panelParts;
		private RadioButton radioButtonPartsLeg;
		private RadioButton radioButtonPartsWaist;
		private RadioButton radioButtonPartsArm;
		private RadioButton radioButtonPartsBody;
		private RadioButton radioButtonPartsHead;
		private Label label2;
		private RadioButton radioButtonMale;
		private Panel panelMaleFemale;
		private RadioButton radioButtonFemale;
		private Label label3;
		private Panel panelJobs;
		private RadioButton radioButtonGunner;
		private RadioButton radioButtonBlade;
		private Label label4;
		private Panel panel4;
		private Button buttonNameRelease;
		private TextBox textBoxName;
		private Label label5;
		private GroupBox groupBox2;
		internal DataGridView dataGridViewMaterial;
		private Label label7;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private FlowLayoutPanel flowLayoutPanel2;
		private Label label15;
		private Label labelSlot1;
		private Label labelSlot2;
		private Label labelSlot3;
		private Label labelSlot4;
		private Label labelSlot5;
		private Label labelSlot6;
		private Label labelSlot7;
		private FlowLayoutPanel flowLayoutPanel3;
		private Label label23;
		private Label labelDef1;
		private Label labelDef2;
		private Label labelDef3;
		private Label labelDef4;
		private Label labelDef5;
		private Label labelDef6;
		private Label labelDef7;
		private FlowLayoutPanel flowLayoutPanel4;
		private Label label31;
		private Label labelCost1;
		private Label labelCost2;
		private Label labelCost3;
		private Label labelCost4;
		private Label labelCost5;
		private Label labelCost6;
		private Label labelCost7;
		private Label label39;
		private Label label44;
		private Label label43;
		private Label label42;
		private Label label41;
		private Label label40;
		private Label labelResistDragon;
		private Label labelResistIce;
		private Label labelResistThunder;
		private Label labelResistWater;
		private Label labelResistFire;
		private Panel panel1;
		private Label label53;
		private Label label52;
		private Label label51;
		private Label label50;
		private Label labelCostAll;
		private Label labelSkill;
		private Label labelDerivFrom;
		private Label labelCreateType;
		private Panel panel3;
		private Panel panel2;
		private CheckBox checkBoxSlotDef;
		private Label label16;
		private ComboBox comboBoxStrengthenedLevel;
		private ComboBox comboBoxSlot;
		private CheckBox checkBoxCreateEnable;
		private Label label6;
		private Label labelRare;
		private Label label18;
		private Button buttonClipboardCopy;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem ToolStripMenuItemFile;
		private ToolStripMenuItem ToolStripMenuItemEdit;
		private ToolStripMenuItem ToolStripMenuItemHelp;
		private ToolStripMenuItem ToolStripMenuItemFileQuit;
		private ToolStripMenuItem ToolStripMenuItemEditClipboardCopy;
		private ToolStripMenuItem ToolStripMenuItemHelpVersion;
		private Button buttonTest;
		/// <summary>
		/// Shown in the title bar and the version box, and written as the first line of every save
		/// list file and index file.
		/// </summary>
		private string version = "0.11";
		private Label label17;
		private Panel panelDerivation;
		internal RadioButton radioButtonDerivAll;
		private RadioButton radioButtonDerivNormal;
		/// <summary>
		/// One dictionary per body part, keyed by armor name. Each is filled from a base CSV and
		/// then its 'sp' CSV, and getCurrentHash picks one from the checked part button.
		/// </summary>
		private Dictionary<string, protectionData> headList = new Dictionary<string, protectionData>();
		private Dictionary<string, protectionData> bodyList = new Dictionary<string, protectionData>();
		private Dictionary<string, protectionData> armsList = new Dictionary<string, protectionData>();
		private Dictionary<string, protectionData> waistList = new Dictionary<string, protectionData>();
		private Dictionary<string, protectionData> legsList = new Dictionary<string, protectionData>();
		/// <summary>
		/// Names from the current part that passed every filter in makeKeyList, in dictionary
		/// order. The list box may show them sorted, but it holds the same number of names.
		/// </summary>
		private List<string> keyList = new List<string>();
		/// <summary>
		/// Names already drawn or folded into the grid during one rebuild.
		/// clearDataGridViewMaterial empties it, and the recursive grid methods check it to stop on
		/// a name seen before, which also ends a derivation chain that loops back.
		/// </summary>
		private List<string> usedDerivationKeyList = new List<string>();
		/// <summary>
		/// Start-up choices read from config.xml by readConfig and applied to the controls by
		/// setDefault.
		/// </summary>
		private defaultOptionData defaultOption = new defaultOptionData();
		private ToolStripMenuItem ToolStripMenuItemEditClipboardCopy2;
		private ComboBox comboBoxStrengthenedStartLevel;
		private Label label19;
		/// <summary>
		/// Mirrors comboBoxRare item by item, so SelectedIndex is cast straight to it. The DELIM
		/// values are the dashed separator rows and, like ALL, match no filtering case. Adding or
		/// moving a combo item in setDefault needs the same change here.
		/// </summary>
		private enum RARE
		{
			ALL,
			DELIM1,
			UNDER1,
			UNDER2,
			UNDER3,
			UNDER4,
			UNDER5,
			UNDER6,
			UNDER7,
			DELIM2,
			ONLY1,
			ONLY2,
			ONLY3,
			ONLY4,
			ONLY5,
			ONLY6,
			ONLY7,
			ONLY8,
			DELIM3,
			UPPER2,
			UPPER3,
			UPPER4,
			UPPER5,
			UPPER6,
			UPPER7,
			UPPER8

		}

		/// <summary>
		/// Mirrors comboBoxSlot item by item in the same way. ONLY and UPPER compare against the
		/// slot count at the highest level.
		/// </summary>
		private enum SLOT
		{
			ALL,
			DELIM1,
			ONLY0,
			ONLY1,
			ONLY2,
			ONLY3,
			DELIM2,
			UPPER1,
			UPPER2,
			UPPER3
		}
		/// <summary>
		/// Indices of comboBoxSort: 0 is the dashed row (no sorting) and 1 sorts the names.
		/// </summary>
		private enum SORT_KIND
		{
			DELIM1,
			NAME

		}
		/// <summary>
		/// Indices of comboBoxStrengthenedStartLevel: 0 is '---', meaning no start level, which
		/// lets the grid follow derivation sources; 1 to 7 are Lv1 to Lv7.
		/// </summary>
		private enum STRENGTH_START_LEVEL
		{
			DELIM1,
			LV1,
			LV2,
			LV3,
			LV4,
			LV5,
			LV6,
			LV7
		}
		/// <summary>
		/// Indices of comboBoxStrengthenedLevel. Callers turn an index into a level with
		/// SelectedIndex + 1, so index 4 means Lv5.
		/// </summary>
		private enum STRENGTH_LEVEL
		{
			LV1,
			LV2,
			LV3,
			LV4,
			LV5,
			LV6,
			LV7
		}
		private DataGridViewTextBoxColumn ColumnMaterial;
		private DataGridViewTextBoxColumn ColumnDerivation;
		private DataGridViewTextBoxColumn ColumnLv1;
		private DataGridViewTextBoxColumn ColumnLv2;
		private DataGridViewTextBoxColumn ColumnLv3;
		private DataGridViewTextBoxColumn ColumnLv4;
		private DataGridViewTextBoxColumn ColumnLv5;
		private DataGridViewTextBoxColumn ColumnLv6;
		private DataGridViewTextBoxColumn ColumnLv7;
		private DataGridViewTextBoxColumn ColumnTotal;
		/// <summary>
		/// config.xml can set this to false to stop makeKeyList filtering on sex; isDistinguishJob
		/// does the same for job.
		/// </summary>
		private bool isDistinguishSex = true;
		private bool isDistinguishJob = true;
		/// <summary>
		/// Pause in milliseconds between steps of runDisplayTest. config.xml may override it, and a
		/// value Convert.ToInt32 rejects keeps 100.
		/// </summary>
		private int milliSec = 100;
		/// <summary>
		/// Cleared by buttonTestStop_Click and checked at the top of each runDisplayTest step.
		/// </summary>
		private bool isTestAvailable = true;
		private bool isVisibleTestButton = false;
		private Button buttonEdit;
		private GroupBox groupBox3;
		private Button buttonTotalOnly;
		private ToolStripMenuItem ToolStripMenuItemFileOpen;
		/// <summary>
		/// Index of saved lists. readSaveListIndex puts a blank entry at position 0 before the
		/// entries read from index.txt.
		/// </summary>
		public List<saveListData> saveListDataList = new List<saveListData>();
		/// <summary>
		/// Relative folder of the save list index, resolved against the process's current
		/// directory.
		/// </summary>
		public string saveListPath = "user/savelist";
		private ToolStripMenuItem ToolStripMenuItemFileSaveListEdit;
		private ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Material totals shared across one rebuild, used when derivation sources are merged
		/// ('まとめて表示') or when multi-selected entries are combined. clearDataGridViewMaterial
		/// recreates it with the comparer chosen by the box-order check box.
		/// </summary>
		SortedDictionary<string, string[]> dataGridViewMaterialSortedList;
		/// <summary>
		/// Upgrade cost gathered from derivation sources or from earlier combined entries, added to
		/// the next section's total cell.
		/// </summary>
		int dataGridViewMaterialTotalCost = 0;
		private GroupBox groupBox4;
		private Button buttonMultiClear;
		private CheckBox checkBoxMultiAll;
		private ListBox listBoxMulti;
		private Button buttonMultiDelete;
		private Button buttonMultiDisplay;
		private Button buttonMultiAdd;
		/// <summary>
		/// True while the grid shows the multi-selection. Display-option handlers then redraw
		/// through setDataGridViewMaterialForMulti instead of drawing the single selected entry.
		/// </summary>
		private bool isMultiDisplay = false;
		/// <summary>
		/// Per-name combo indices captured when a name is added to the multi list: the start index
		/// as it is (0 for none), and the end index, which gets + 1 at display time.
		/// </summary>
		private Dictionary<string, int> multiStartLevel = new Dictionary<string, int>();
		private Dictionary<string, int> multiEndLevel = new Dictionary<string, int>();
		private Panel panelMain;
		private Panel panelUnder;
		private Panel panelUpper;
		private Panel panelUnder_fill;
		private Panel panelUnder_right;
		private Panel panelUnder_top;
		private Label label20;
		private ComboBox comboBoxSort;
		/// <summary>
		/// Material name mapped to {position, type}. Position counts from 1 in order of first
		/// appearance in itemlist.csv, and the table is handed to ItemBoxComparer for box-order
		/// sorting.
		/// </summary>
		private Dictionary<string, string[]> itemTable = new Dictionary<string, string[]>();
		private CheckBox checkBoxItemBoxSort;

		/// <summary>
		/// Only builds the controls; data loading waits for MainForm_Load.
		/// </summary>
		public MainForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// When disposing is true, disposes the designer's component container together with the
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: builds every control, nests the panels and menus, and wires each event
		/// handler. The Text values given to the detail labels are samples that MainForm_Load
		/// clears. The grid's column order is relied on elsewhere: index 0 is the name, 1 the
		/// derivation column, 2 to 8 are Lv1 to Lv7, and 9 is the total.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBoxRare = new System.Windows.Forms.ComboBox();
			this.listBoxProtection = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelRare = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.labelSkill = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.labelDerivFrom = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.labelCreateType = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.labelCostAll = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.label23 = new System.Windows.Forms.Label();
			this.labelDef1 = new System.Windows.Forms.Label();
			this.labelDef2 = new System.Windows.Forms.Label();
			this.labelDef3 = new System.Windows.Forms.Label();
			this.labelDef4 = new System.Windows.Forms.Label();
			this.labelDef5 = new System.Windows.Forms.Label();
			this.labelDef6 = new System.Windows.Forms.Label();
			this.labelDef7 = new System.Windows.Forms.Label();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.label31 = new System.Windows.Forms.Label();
			this.labelCost1 = new System.Windows.Forms.Label();
			this.labelCost2 = new System.Windows.Forms.Label();
			this.labelCost3 = new System.Windows.Forms.Label();
			this.labelCost4 = new System.Windows.Forms.Label();
			this.labelCost5 = new System.Windows.Forms.Label();
			this.labelCost6 = new System.Windows.Forms.Label();
			this.labelCost7 = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.label15 = new System.Windows.Forms.Label();
			this.labelSlot1 = new System.Windows.Forms.Label();
			this.labelSlot2 = new System.Windows.Forms.Label();
			this.labelSlot3 = new System.Windows.Forms.Label();
			this.labelSlot4 = new System.Windows.Forms.Label();
			this.labelSlot5 = new System.Windows.Forms.Label();
			this.labelSlot6 = new System.Windows.Forms.Label();
			this.labelSlot7 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label39 = new System.Windows.Forms.Label();
			this.labelResistDragon = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.labelResistIce = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.labelResistThunder = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.labelResistWater = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.labelResistFire = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panelParts = new System.Windows.Forms.Panel();
			this.radioButtonPartsLeg = new System.Windows.Forms.RadioButton();
			this.radioButtonPartsWaist = new System.Windows.Forms.RadioButton();
			this.radioButtonPartsArm = new System.Windows.Forms.RadioButton();
			this.radioButtonPartsBody = new System.Windows.Forms.RadioButton();
			this.radioButtonPartsHead = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.radioButtonMale = new System.Windows.Forms.RadioButton();
			this.panelMaleFemale = new System.Windows.Forms.Panel();
			this.radioButtonFemale = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.panelJobs = new System.Windows.Forms.Panel();
			this.radioButtonGunner = new System.Windows.Forms.RadioButton();
			this.radioButtonBlade = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.buttonTest = new System.Windows.Forms.Button();
			this.checkBoxCreateEnable = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxSort = new System.Windows.Forms.ComboBox();
			this.comboBoxSlot = new System.Windows.Forms.ComboBox();
			this.buttonNameRelease = new System.Windows.Forms.Button();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dataGridViewMaterial = new System.Windows.Forms.DataGridView();
			this.ColumnMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnDerivation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLv1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLv2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLv3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLv4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLv5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLv6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnLv7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.checkBoxSlotDef = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.comboBoxStrengthenedLevel = new System.Windows.Forms.ComboBox();
			this.buttonClipboardCopy = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemFileSaveListEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemFileQuit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemEditClipboardCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemEditClipboardCopy2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.label17 = new System.Windows.Forms.Label();
			this.panelDerivation = new System.Windows.Forms.Panel();
			this.radioButtonDerivAll = new System.Windows.Forms.RadioButton();
			this.radioButtonDerivNormal = new System.Windows.Forms.RadioButton();
			this.comboBoxStrengthenedStartLevel = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.buttonTotalOnly = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.buttonMultiClear = new System.Windows.Forms.Button();
			this.checkBoxMultiAll = new System.Windows.Forms.CheckBox();
			this.listBoxMulti = new System.Windows.Forms.ListBox();
			this.buttonMultiDelete = new System.Windows.Forms.Button();
			this.buttonMultiDisplay = new System.Windows.Forms.Button();
			this.buttonMultiAdd = new System.Windows.Forms.Button();
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelUnder = new System.Windows.Forms.Panel();
			this.panelUnder_fill = new System.Windows.Forms.Panel();
			this.panelUnder_right = new System.Windows.Forms.Panel();
			this.panelUnder_top = new System.Windows.Forms.Panel();
			this.checkBoxItemBoxSort = new System.Windows.Forms.CheckBox();
			this.panelUpper = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelParts.SuspendLayout();
			this.panelMaleFemale.SuspendLayout();
			this.panelJobs.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterial)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.panelDerivation.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.panelUnder.SuspendLayout();
			this.panelUnder_fill.SuspendLayout();
			this.panelUnder_right.SuspendLayout();
			this.panelUnder_top.SuspendLayout();
			this.panelUpper.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxRare
			// 
			this.comboBoxRare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRare.FormattingEnabled = true;
			this.comboBoxRare.Location = new System.Drawing.Point(383, 3);
			this.comboBoxRare.MaxDropDownItems = 25;
			this.comboBoxRare.Name = "comboBoxRare";
			this.comboBoxRare.Size = new System.Drawing.Size(64, 20);
			this.comboBoxRare.TabIndex = 0;
			this.comboBoxRare.SelectedIndexChanged += new System.EventHandler(this.comboBoxRare_SelectedIndexChanged);
			// 
			// listBoxProtection
			// 
			this.listBoxProtection.FormattingEnabled = true;
			this.listBoxProtection.ItemHeight = 12;
			this.listBoxProtection.Location = new System.Drawing.Point(6, 57);
			this.listBoxProtection.Name = "listBoxProtection";
			this.listBoxProtection.Size = new System.Drawing.Size(160, 172);
			this.listBoxProtection.TabIndex = 1;
			this.listBoxProtection.SelectedIndexChanged += new System.EventHandler(this.listBoxProtection_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.panel2);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Location = new System.Drawing.Point(172, 57);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(583, 172);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "防具詳細";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.labelRare);
			this.panel3.Controls.Add(this.label18);
			this.panel3.Controls.Add(this.labelSkill);
			this.panel3.Controls.Add(this.label51);
			this.panel3.Controls.Add(this.labelDerivFrom);
			this.panel3.Controls.Add(this.label52);
			this.panel3.Controls.Add(this.label50);
			this.panel3.Controls.Add(this.labelCreateType);
			this.panel3.Controls.Add(this.label53);
			this.panel3.Controls.Add(this.labelCostAll);
			this.panel3.Location = new System.Drawing.Point(20, 101);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(519, 69);
			this.panel3.TabIndex = 25;
			// 
			// labelRare
			// 
			this.labelRare.AutoSize = true;
			this.labelRare.Location = new System.Drawing.Point(84, 2);
			this.labelRare.Name = "labelRare";
			this.labelRare.Size = new System.Drawing.Size(11, 12);
			this.labelRare.TabIndex = 25;
			this.labelRare.Text = "7";
			// 
			// label18
			// 
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label18.Location = new System.Drawing.Point(3, 1);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(55, 14);
			this.label18.TabIndex = 24;
			this.label18.Text = "レア度";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSkill
			// 
			this.labelSkill.AutoSize = true;
			this.labelSkill.Location = new System.Drawing.Point(84, 19);
			this.labelSkill.Name = "labelSkill";
			this.labelSkill.Size = new System.Drawing.Size(199, 12);
			this.labelSkill.TabIndex = 21;
			this.labelSkill.Text = "聴覚保護:5 底力:-3 攻撃:3 高速砥石:4";
			// 
			// label51
			// 
			this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label51.Location = new System.Drawing.Point(3, 18);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(55, 14);
			this.label51.TabIndex = 21;
			this.label51.Text = "スキル";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelDerivFrom
			// 
			this.labelDerivFrom.AutoSize = true;
			this.labelDerivFrom.Location = new System.Drawing.Point(84, 36);
			this.labelDerivFrom.Name = "labelDerivFrom";
			this.labelDerivFrom.Size = new System.Drawing.Size(110, 12);
			this.labelDerivFrom.TabIndex = 20;
			this.labelDerivFrom.Text = "レザーライトアーム Lv7";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label52.Location = new System.Drawing.Point(366, 2);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(79, 14);
			this.label52.TabIndex = 22;
			this.label52.Text = "強化費用合計";
			// 
			// label50
			// 
			this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label50.Location = new System.Drawing.Point(3, 35);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(55, 14);
			this.label50.TabIndex = 20;
			this.label50.Text = "派生元";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCreateType
			// 
			this.labelCreateType.AutoSize = true;
			this.labelCreateType.Location = new System.Drawing.Point(84, 53);
			this.labelCreateType.Name = "labelCreateType";
			this.labelCreateType.Size = new System.Drawing.Size(57, 12);
			this.labelCreateType.TabIndex = 23;
			this.labelCreateType.Text = "特典 派生";
			// 
			// label53
			// 
			this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label53.Location = new System.Drawing.Point(3, 52);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(55, 14);
			this.label53.TabIndex = 23;
			this.label53.Text = "生産形態";
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCostAll
			// 
			this.labelCostAll.AutoSize = true;
			this.labelCostAll.Location = new System.Drawing.Point(451, 2);
			this.labelCostAll.Name = "labelCostAll";
			this.labelCostAll.Size = new System.Drawing.Size(57, 12);
			this.labelCostAll.TabIndex = 22;
			this.labelCostAll.Text = "12,345,000";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.flowLayoutPanel1);
			this.panel2.Controls.Add(this.flowLayoutPanel3);
			this.panel2.Controls.Add(this.flowLayoutPanel4);
			this.panel2.Controls.Add(this.flowLayoutPanel2);
			this.panel2.Location = new System.Drawing.Point(100, 15);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(439, 87);
			this.panel2.TabIndex = 24;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label7);
			this.flowLayoutPanel1.Controls.Add(this.label8);
			this.flowLayoutPanel1.Controls.Add(this.label9);
			this.flowLayoutPanel1.Controls.Add(this.label10);
			this.flowLayoutPanel1.Controls.Add(this.label11);
			this.flowLayoutPanel1.Controls.Add(this.label12);
			this.flowLayoutPanel1.Controls.Add(this.label13);
			this.flowLayoutPanel1.Controls.Add(this.label14);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(430, 14);
			this.flowLayoutPanel1.TabIndex = 7;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(3, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(55, 12);
			this.label7.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(64, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(45, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "Lv1";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(115, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(45, 12);
			this.label9.TabIndex = 2;
			this.label9.Text = "Lv2";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(166, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(45, 12);
			this.label10.TabIndex = 3;
			this.label10.Text = "Lv3";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(217, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(45, 12);
			this.label11.TabIndex = 4;
			this.label11.Text = "Lv4";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(268, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(45, 12);
			this.label12.TabIndex = 5;
			this.label12.Text = "Lv5";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(319, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(45, 12);
			this.label13.TabIndex = 6;
			this.label13.Text = "Lv6";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(370, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(45, 12);
			this.label14.TabIndex = 7;
			this.label14.Text = "Lv7";
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.label23);
			this.flowLayoutPanel3.Controls.Add(this.labelDef1);
			this.flowLayoutPanel3.Controls.Add(this.labelDef2);
			this.flowLayoutPanel3.Controls.Add(this.labelDef3);
			this.flowLayoutPanel3.Controls.Add(this.labelDef4);
			this.flowLayoutPanel3.Controls.Add(this.labelDef5);
			this.flowLayoutPanel3.Controls.Add(this.labelDef6);
			this.flowLayoutPanel3.Controls.Add(this.labelDef7);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(1, 42);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(430, 13);
			this.flowLayoutPanel3.TabIndex = 8;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(3, 0);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(55, 12);
			this.label23.TabIndex = 0;
			this.label23.Text = "防御力";
			// 
			// labelDef1
			// 
			this.labelDef1.Location = new System.Drawing.Point(64, 0);
			this.labelDef1.Name = "labelDef1";
			this.labelDef1.Size = new System.Drawing.Size(45, 12);
			this.labelDef1.TabIndex = 1;
			this.labelDef1.Text = "15";
			// 
			// labelDef2
			// 
			this.labelDef2.Location = new System.Drawing.Point(115, 0);
			this.labelDef2.Name = "labelDef2";
			this.labelDef2.Size = new System.Drawing.Size(45, 12);
			this.labelDef2.TabIndex = 2;
			this.labelDef2.Text = "20";
			// 
			// labelDef3
			// 
			this.labelDef3.Location = new System.Drawing.Point(166, 0);
			this.labelDef3.Name = "labelDef3";
			this.labelDef3.Size = new System.Drawing.Size(45, 12);
			this.labelDef3.TabIndex = 3;
			this.labelDef3.Text = "25";
			// 
			// labelDef4
			// 
			this.labelDef4.Location = new System.Drawing.Point(217, 0);
			this.labelDef4.Name = "labelDef4";
			this.labelDef4.Size = new System.Drawing.Size(45, 12);
			this.labelDef4.TabIndex = 4;
			this.labelDef4.Text = "50";
			// 
			// labelDef5
			// 
			this.labelDef5.Location = new System.Drawing.Point(268, 0);
			this.labelDef5.Name = "labelDef5";
			this.labelDef5.Size = new System.Drawing.Size(45, 12);
			this.labelDef5.TabIndex = 5;
			this.labelDef5.Text = "80";
			// 
			// labelDef6
			// 
			this.labelDef6.Location = new System.Drawing.Point(319, 0);
			this.labelDef6.Name = "labelDef6";
			this.labelDef6.Size = new System.Drawing.Size(45, 12);
			this.labelDef6.TabIndex = 6;
			this.labelDef6.Text = "100";
			// 
			// labelDef7
			// 
			this.labelDef7.Location = new System.Drawing.Point(370, 0);
			this.labelDef7.Name = "labelDef7";
			this.labelDef7.Size = new System.Drawing.Size(45, 12);
			this.labelDef7.TabIndex = 7;
			this.labelDef7.Text = "175";
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.Controls.Add(this.label31);
			this.flowLayoutPanel4.Controls.Add(this.labelCost1);
			this.flowLayoutPanel4.Controls.Add(this.labelCost2);
			this.flowLayoutPanel4.Controls.Add(this.labelCost3);
			this.flowLayoutPanel4.Controls.Add(this.labelCost4);
			this.flowLayoutPanel4.Controls.Add(this.labelCost5);
			this.flowLayoutPanel4.Controls.Add(this.labelCost6);
			this.flowLayoutPanel4.Controls.Add(this.labelCost7);
			this.flowLayoutPanel4.Location = new System.Drawing.Point(1, 61);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(430, 15);
			this.flowLayoutPanel4.TabIndex = 8;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(3, 0);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(55, 12);
			this.label31.TabIndex = 0;
			this.label31.Text = "強化費用";
			// 
			// labelCost1
			// 
			this.labelCost1.Location = new System.Drawing.Point(64, 0);
			this.labelCost1.Name = "labelCost1";
			this.labelCost1.Size = new System.Drawing.Size(45, 12);
			this.labelCost1.TabIndex = 1;
			this.labelCost1.Text = "75,000";
			// 
			// labelCost2
			// 
			this.labelCost2.Location = new System.Drawing.Point(115, 0);
			this.labelCost2.Name = "labelCost2";
			this.labelCost2.Size = new System.Drawing.Size(45, 12);
			this.labelCost2.TabIndex = 2;
			this.labelCost2.Text = "3,749";
			// 
			// labelCost3
			// 
			this.labelCost3.Location = new System.Drawing.Point(166, 0);
			this.labelCost3.Name = "labelCost3";
			this.labelCost3.Size = new System.Drawing.Size(45, 12);
			this.labelCost3.TabIndex = 3;
			this.labelCost3.Text = "6,000";
			// 
			// labelCost4
			// 
			this.labelCost4.Location = new System.Drawing.Point(217, 0);
			this.labelCost4.Name = "labelCost4";
			this.labelCost4.Size = new System.Drawing.Size(45, 12);
			this.labelCost4.TabIndex = 4;
			this.labelCost4.Text = "11,249";
			// 
			// labelCost5
			// 
			this.labelCost5.Location = new System.Drawing.Point(268, 0);
			this.labelCost5.Name = "labelCost5";
			this.labelCost5.Size = new System.Drawing.Size(45, 12);
			this.labelCost5.TabIndex = 5;
			this.labelCost5.Text = "29,999";
			// 
			// labelCost6
			// 
			this.labelCost6.Location = new System.Drawing.Point(319, 0);
			this.labelCost6.Name = "labelCost6";
			this.labelCost6.Size = new System.Drawing.Size(45, 12);
			this.labelCost6.TabIndex = 6;
			this.labelCost6.Text = "150,000";
			// 
			// labelCost7
			// 
			this.labelCost7.Location = new System.Drawing.Point(370, 0);
			this.labelCost7.Name = "labelCost7";
			this.labelCost7.Size = new System.Drawing.Size(45, 12);
			this.labelCost7.TabIndex = 7;
			this.labelCost7.Text = "210,000";
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.label15);
			this.flowLayoutPanel2.Controls.Add(this.labelSlot1);
			this.flowLayoutPanel2.Controls.Add(this.labelSlot2);
			this.flowLayoutPanel2.Controls.Add(this.labelSlot3);
			this.flowLayoutPanel2.Controls.Add(this.labelSlot4);
			this.flowLayoutPanel2.Controls.Add(this.labelSlot5);
			this.flowLayoutPanel2.Controls.Add(this.labelSlot6);
			this.flowLayoutPanel2.Controls.Add(this.labelSlot7);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(1, 23);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(430, 13);
			this.flowLayoutPanel2.TabIndex = 8;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(3, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(55, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "スロット";
			// 
			// labelSlot1
			// 
			this.labelSlot1.Location = new System.Drawing.Point(64, 0);
			this.labelSlot1.Name = "labelSlot1";
			this.labelSlot1.Size = new System.Drawing.Size(45, 12);
			this.labelSlot1.TabIndex = 1;
			this.labelSlot1.Text = "－－－";
			// 
			// labelSlot2
			// 
			this.labelSlot2.Location = new System.Drawing.Point(115, 0);
			this.labelSlot2.Name = "labelSlot2";
			this.labelSlot2.Size = new System.Drawing.Size(45, 12);
			this.labelSlot2.TabIndex = 2;
			this.labelSlot2.Text = "－－－";
			// 
			// labelSlot3
			// 
			this.labelSlot3.Location = new System.Drawing.Point(166, 0);
			this.labelSlot3.Name = "labelSlot3";
			this.labelSlot3.Size = new System.Drawing.Size(45, 12);
			this.labelSlot3.TabIndex = 3;
			this.labelSlot3.Text = "－－－";
			// 
			// labelSlot4
			// 
			this.labelSlot4.Location = new System.Drawing.Point(217, 0);
			this.labelSlot4.Name = "labelSlot4";
			this.labelSlot4.Size = new System.Drawing.Size(45, 12);
			this.labelSlot4.TabIndex = 4;
			this.labelSlot4.Text = "○－－";
			// 
			// labelSlot5
			// 
			this.labelSlot5.Location = new System.Drawing.Point(268, 0);
			this.labelSlot5.Name = "labelSlot5";
			this.labelSlot5.Size = new System.Drawing.Size(45, 12);
			this.labelSlot5.TabIndex = 5;
			this.labelSlot5.Text = "○－－";
			// 
			// labelSlot6
			// 
			this.labelSlot6.Location = new System.Drawing.Point(319, 0);
			this.labelSlot6.Name = "labelSlot6";
			this.labelSlot6.Size = new System.Drawing.Size(45, 12);
			this.labelSlot6.TabIndex = 6;
			this.labelSlot6.Text = "○○－";
			// 
			// labelSlot7
			// 
			this.labelSlot7.Location = new System.Drawing.Point(370, 0);
			this.labelSlot7.Name = "labelSlot7";
			this.labelSlot7.Size = new System.Drawing.Size(45, 12);
			this.labelSlot7.TabIndex = 7;
			this.labelSlot7.Text = "○○○";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label39);
			this.panel1.Controls.Add(this.labelResistDragon);
			this.panel1.Controls.Add(this.label40);
			this.panel1.Controls.Add(this.labelResistIce);
			this.panel1.Controls.Add(this.label41);
			this.panel1.Controls.Add(this.labelResistThunder);
			this.panel1.Controls.Add(this.label42);
			this.panel1.Controls.Add(this.labelResistWater);
			this.panel1.Controls.Add(this.label43);
			this.panel1.Controls.Add(this.labelResistFire);
			this.panel1.Controls.Add(this.label44);
			this.panel1.Location = new System.Drawing.Point(20, 14);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(66, 91);
			this.panel1.TabIndex = 19;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label39.Location = new System.Drawing.Point(3, 3);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(31, 14);
			this.label39.TabIndex = 9;
			this.label39.Text = "耐性";
			// 
			// labelResistDragon
			// 
			this.labelResistDragon.Location = new System.Drawing.Point(30, 71);
			this.labelResistDragon.Name = "labelResistDragon";
			this.labelResistDragon.Size = new System.Drawing.Size(25, 12);
			this.labelResistDragon.TabIndex = 18;
			this.labelResistDragon.Text = "-4";
			this.labelResistDragon.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(11, 18);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(17, 12);
			this.label40.TabIndex = 9;
			this.label40.Text = "火";
			// 
			// labelResistIce
			// 
			this.labelResistIce.Location = new System.Drawing.Point(30, 57);
			this.labelResistIce.Name = "labelResistIce";
			this.labelResistIce.Size = new System.Drawing.Size(25, 12);
			this.labelResistIce.TabIndex = 17;
			this.labelResistIce.Text = "2";
			this.labelResistIce.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(11, 31);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(17, 12);
			this.label41.TabIndex = 10;
			this.label41.Text = "水";
			// 
			// labelResistThunder
			// 
			this.labelResistThunder.Location = new System.Drawing.Point(30, 44);
			this.labelResistThunder.Name = "labelResistThunder";
			this.labelResistThunder.Size = new System.Drawing.Size(25, 12);
			this.labelResistThunder.TabIndex = 16;
			this.labelResistThunder.Text = "5";
			this.labelResistThunder.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(11, 44);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(17, 12);
			this.label42.TabIndex = 11;
			this.label42.Text = "雷";
			// 
			// labelResistWater
			// 
			this.labelResistWater.Location = new System.Drawing.Point(30, 31);
			this.labelResistWater.Name = "labelResistWater";
			this.labelResistWater.Size = new System.Drawing.Size(25, 12);
			this.labelResistWater.TabIndex = 15;
			this.labelResistWater.Text = "-10";
			this.labelResistWater.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(11, 57);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(17, 12);
			this.label43.TabIndex = 12;
			this.label43.Text = "氷";
			// 
			// labelResistFire
			// 
			this.labelResistFire.Location = new System.Drawing.Point(30, 18);
			this.labelResistFire.Name = "labelResistFire";
			this.labelResistFire.Size = new System.Drawing.Size(25, 12);
			this.labelResistFire.TabIndex = 14;
			this.labelResistFire.Text = "5";
			this.labelResistFire.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(11, 71);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(17, 12);
			this.label44.TabIndex = 13;
			this.label44.Text = "龍";
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(5, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "部位";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelParts
			// 
			this.panelParts.Controls.Add(this.radioButtonPartsLeg);
			this.panelParts.Controls.Add(this.radioButtonPartsWaist);
			this.panelParts.Controls.Add(this.radioButtonPartsArm);
			this.panelParts.Controls.Add(this.radioButtonPartsBody);
			this.panelParts.Controls.Add(this.radioButtonPartsHead);
			this.panelParts.Location = new System.Drawing.Point(60, 26);
			this.panelParts.Name = "panelParts";
			this.panelParts.Size = new System.Drawing.Size(219, 20);
			this.panelParts.TabIndex = 4;
			// 
			// radioButtonPartsLeg
			// 
			this.radioButtonPartsLeg.AutoSize = true;
			this.radioButtonPartsLeg.Location = new System.Drawing.Point(167, 2);
			this.radioButtonPartsLeg.Name = "radioButtonPartsLeg";
			this.radioButtonPartsLeg.Size = new System.Drawing.Size(35, 16);
			this.radioButtonPartsLeg.TabIndex = 4;
			this.radioButtonPartsLeg.TabStop = true;
			this.radioButtonPartsLeg.Text = "脚";
			this.radioButtonPartsLeg.UseVisualStyleBackColor = true;
			this.radioButtonPartsLeg.CheckedChanged += new System.EventHandler(this.radioButtonPartsLeg_CheckedChanged);
			// 
			// radioButtonPartsWaist
			// 
			this.radioButtonPartsWaist.AutoSize = true;
			this.radioButtonPartsWaist.Location = new System.Drawing.Point(126, 2);
			this.radioButtonPartsWaist.Name = "radioButtonPartsWaist";
			this.radioButtonPartsWaist.Size = new System.Drawing.Size(35, 16);
			this.radioButtonPartsWaist.TabIndex = 3;
			this.radioButtonPartsWaist.TabStop = true;
			this.radioButtonPartsWaist.Text = "腰";
			this.radioButtonPartsWaist.UseVisualStyleBackColor = true;
			this.radioButtonPartsWaist.CheckedChanged += new System.EventHandler(this.radioButtonPartsWaist_CheckedChanged);
			// 
			// radioButtonPartsArm
			// 
			this.radioButtonPartsArm.AutoSize = true;
			this.radioButtonPartsArm.Location = new System.Drawing.Point(85, 2);
			this.radioButtonPartsArm.Name = "radioButtonPartsArm";
			this.radioButtonPartsArm.Size = new System.Drawing.Size(35, 16);
			this.radioButtonPartsArm.TabIndex = 2;
			this.radioButtonPartsArm.TabStop = true;
			this.radioButtonPartsArm.Text = "腕";
			this.radioButtonPartsArm.UseVisualStyleBackColor = true;
			this.radioButtonPartsArm.CheckedChanged += new System.EventHandler(this.radioButtonPartsArm_CheckedChanged);
			// 
			// radioButtonPartsBody
			// 
			this.radioButtonPartsBody.AutoSize = true;
			this.radioButtonPartsBody.Location = new System.Drawing.Point(44, 2);
			this.radioButtonPartsBody.Name = "radioButtonPartsBody";
			this.radioButtonPartsBody.Size = new System.Drawing.Size(35, 16);
			this.radioButtonPartsBody.TabIndex = 1;
			this.radioButtonPartsBody.TabStop = true;
			this.radioButtonPartsBody.Text = "胴";
			this.radioButtonPartsBody.UseVisualStyleBackColor = true;
			this.radioButtonPartsBody.CheckedChanged += new System.EventHandler(this.radioButtonPartsBody_CheckedChanged);
			// 
			// radioButtonPartsHead
			// 
			this.radioButtonPartsHead.AutoSize = true;
			this.radioButtonPartsHead.Location = new System.Drawing.Point(3, 2);
			this.radioButtonPartsHead.Name = "radioButtonPartsHead";
			this.radioButtonPartsHead.Size = new System.Drawing.Size(35, 16);
			this.radioButtonPartsHead.TabIndex = 0;
			this.radioButtonPartsHead.TabStop = true;
			this.radioButtonPartsHead.Text = "頭";
			this.radioButtonPartsHead.UseVisualStyleBackColor = true;
			this.radioButtonPartsHead.CheckedChanged += new System.EventHandler(this.radioButtonPartsHead_CheckedChanged);
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Location = new System.Drawing.Point(5, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "性別";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radioButtonMale
			// 
			this.radioButtonMale.AutoSize = true;
			this.radioButtonMale.Location = new System.Drawing.Point(3, 2);
			this.radioButtonMale.Name = "radioButtonMale";
			this.radioButtonMale.Size = new System.Drawing.Size(35, 16);
			this.radioButtonMale.TabIndex = 0;
			this.radioButtonMale.TabStop = true;
			this.radioButtonMale.Text = "男";
			this.radioButtonMale.UseVisualStyleBackColor = true;
			this.radioButtonMale.CheckedChanged += new System.EventHandler(this.radioButtonMale_CheckedChanged);
			// 
			// panelMaleFemale
			// 
			this.panelMaleFemale.Controls.Add(this.radioButtonFemale);
			this.panelMaleFemale.Controls.Add(this.radioButtonMale);
			this.panelMaleFemale.Location = new System.Drawing.Point(60, 3);
			this.panelMaleFemale.Name = "panelMaleFemale";
			this.panelMaleFemale.Size = new System.Drawing.Size(87, 20);
			this.panelMaleFemale.TabIndex = 6;
			// 
			// radioButtonFemale
			// 
			this.radioButtonFemale.AutoSize = true;
			this.radioButtonFemale.Location = new System.Drawing.Point(44, 2);
			this.radioButtonFemale.Name = "radioButtonFemale";
			this.radioButtonFemale.Size = new System.Drawing.Size(35, 16);
			this.radioButtonFemale.TabIndex = 1;
			this.radioButtonFemale.TabStop = true;
			this.radioButtonFemale.Text = "女";
			this.radioButtonFemale.UseVisualStyleBackColor = true;
			this.radioButtonFemale.CheckedChanged += new System.EventHandler(this.radioButtonFemale_CheckedChanged);
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Location = new System.Drawing.Point(162, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 20);
			this.label3.TabIndex = 7;
			this.label3.Text = "職業";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelJobs
			// 
			this.panelJobs.Controls.Add(this.radioButtonGunner);
			this.panelJobs.Controls.Add(this.radioButtonBlade);
			this.panelJobs.Location = new System.Drawing.Point(210, 3);
			this.panelJobs.Name = "panelJobs";
			this.panelJobs.Size = new System.Drawing.Size(115, 20);
			this.panelJobs.TabIndex = 8;
			// 
			// radioButtonGunner
			// 
			this.radioButtonGunner.AutoSize = true;
			this.radioButtonGunner.Location = new System.Drawing.Point(50, 2);
			this.radioButtonGunner.Name = "radioButtonGunner";
			this.radioButtonGunner.Size = new System.Drawing.Size(62, 16);
			this.radioButtonGunner.TabIndex = 1;
			this.radioButtonGunner.TabStop = true;
			this.radioButtonGunner.Text = "ガンナー";
			this.radioButtonGunner.UseVisualStyleBackColor = true;
			this.radioButtonGunner.CheckedChanged += new System.EventHandler(this.radioButtonGunner_CheckedChanged);
			// 
			// radioButtonBlade
			// 
			this.radioButtonBlade.AutoSize = true;
			this.radioButtonBlade.Location = new System.Drawing.Point(3, 2);
			this.radioButtonBlade.Name = "radioButtonBlade";
			this.radioButtonBlade.Size = new System.Drawing.Size(47, 16);
			this.radioButtonBlade.TabIndex = 0;
			this.radioButtonBlade.TabStop = true;
			this.radioButtonBlade.Text = "剣士";
			this.radioButtonBlade.UseVisualStyleBackColor = true;
			this.radioButtonBlade.CheckedChanged += new System.EventHandler(this.radioButtonBlade_CheckedChanged);
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Location = new System.Drawing.Point(336, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 20);
			this.label4.TabIndex = 9;
			this.label4.Text = "レア";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.buttonTest);
			this.panel4.Controls.Add(this.checkBoxCreateEnable);
			this.panel4.Controls.Add(this.label20);
			this.panel4.Controls.Add(this.label6);
			this.panel4.Controls.Add(this.comboBoxSort);
			this.panel4.Controls.Add(this.comboBoxSlot);
			this.panel4.Controls.Add(this.buttonNameRelease);
			this.panel4.Controls.Add(this.textBoxName);
			this.panel4.Controls.Add(this.label5);
			this.panel4.Controls.Add(this.label4);
			this.panel4.Controls.Add(this.label3);
			this.panel4.Controls.Add(this.label2);
			this.panel4.Controls.Add(this.panelJobs);
			this.panel4.Controls.Add(this.panelMaleFemale);
			this.panel4.Controls.Add(this.panelParts);
			this.panel4.Controls.Add(this.label1);
			this.panel4.Controls.Add(this.comboBoxRare);
			this.panel4.Location = new System.Drawing.Point(1, 2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(803, 49);
			this.panel4.TabIndex = 10;
			// 
			// buttonTest
			// 
			this.buttonTest.Location = new System.Drawing.Point(748, 3);
			this.buttonTest.Name = "buttonTest";
			this.buttonTest.Size = new System.Drawing.Size(45, 20);
			this.buttonTest.TabIndex = 17;
			this.buttonTest.Text = "テスト";
			this.buttonTest.UseVisualStyleBackColor = true;
			this.buttonTest.Visible = false;
			this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
			// 
			// checkBoxCreateEnable
			// 
			this.checkBoxCreateEnable.AutoSize = true;
			this.checkBoxCreateEnable.Location = new System.Drawing.Point(593, 29);
			this.checkBoxCreateEnable.Name = "checkBoxCreateEnable";
			this.checkBoxCreateEnable.Size = new System.Drawing.Size(169, 16);
			this.checkBoxCreateEnable.TabIndex = 16;
			this.checkBoxCreateEnable.Text = "生産できないものは表示しない";
			this.checkBoxCreateEnable.UseVisualStyleBackColor = true;
			this.checkBoxCreateEnable.CheckedChanged += new System.EventHandler(this.checkBoxCreateEnable_CheckedChanged);
			// 
			// label20
			// 
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label20.Location = new System.Drawing.Point(461, 26);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(56, 20);
			this.label20.TabIndex = 15;
			this.label20.Text = "並び順";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Location = new System.Drawing.Point(336, 26);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 20);
			this.label6.TabIndex = 15;
			this.label6.Text = "スロット";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBoxSort
			// 
			this.comboBoxSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSort.FormattingEnabled = true;
			this.comboBoxSort.Location = new System.Drawing.Point(523, 26);
			this.comboBoxSort.MaxDropDownItems = 25;
			this.comboBoxSort.Name = "comboBoxSort";
			this.comboBoxSort.Size = new System.Drawing.Size(64, 20);
			this.comboBoxSort.TabIndex = 15;
			this.comboBoxSort.SelectedIndexChanged += new System.EventHandler(this.comboBoxSort_SelectedIndexChanged);
			// 
			// comboBoxSlot
			// 
			this.comboBoxSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSlot.FormattingEnabled = true;
			this.comboBoxSlot.Location = new System.Drawing.Point(383, 26);
			this.comboBoxSlot.MaxDropDownItems = 25;
			this.comboBoxSlot.Name = "comboBoxSlot";
			this.comboBoxSlot.Size = new System.Drawing.Size(64, 20);
			this.comboBoxSlot.TabIndex = 15;
			this.comboBoxSlot.SelectedIndexChanged += new System.EventHandler(this.comboBoxSlot_SelectedIndexChanged);
			// 
			// buttonNameRelease
			// 
			this.buttonNameRelease.Location = new System.Drawing.Point(642, 2);
			this.buttonNameRelease.Name = "buttonNameRelease";
			this.buttonNameRelease.Size = new System.Drawing.Size(46, 20);
			this.buttonNameRelease.TabIndex = 12;
			this.buttonNameRelease.Text = "解除";
			this.buttonNameRelease.UseVisualStyleBackColor = true;
			this.buttonNameRelease.Click += new System.EventHandler(this.buttonNameRelease_Click);
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(523, 3);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(113, 19);
			this.textBoxName.TabIndex = 11;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Location = new System.Drawing.Point(461, 3);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 20);
			this.label5.TabIndex = 10;
			this.label5.Text = "名称絞込";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.AutoSize = true;
			this.groupBox2.Controls.Add(this.dataGridViewMaterial);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(687, 395);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "強化素材";
			// 
			// dataGridViewMaterial
			// 
			this.dataGridViewMaterial.AllowUserToAddRows = false;
			this.dataGridViewMaterial.AllowUserToDeleteRows = false;
			this.dataGridViewMaterial.AllowUserToResizeRows = false;
			this.dataGridViewMaterial.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewMaterial.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridViewMaterial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewMaterial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnMaterial,
			this.ColumnDerivation,
			this.ColumnLv1,
			this.ColumnLv2,
			this.ColumnLv3,
			this.ColumnLv4,
			this.ColumnLv5,
			this.ColumnLv6,
			this.ColumnLv7,
			this.ColumnTotal});
			this.dataGridViewMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewMaterial.Location = new System.Drawing.Point(3, 15);
			this.dataGridViewMaterial.Name = "dataGridViewMaterial";
			this.dataGridViewMaterial.ReadOnly = true;
			this.dataGridViewMaterial.RowHeadersVisible = false;
			this.dataGridViewMaterial.RowTemplate.Height = 21;
			this.dataGridViewMaterial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewMaterial.Size = new System.Drawing.Size(681, 377);
			this.dataGridViewMaterial.TabIndex = 0;
			this.dataGridViewMaterial.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridViewMaterial_RowPrePaint);
			// 
			// ColumnMaterial
			// 
			this.ColumnMaterial.HeaderText = "素材";
			this.ColumnMaterial.Name = "ColumnMaterial";
			this.ColumnMaterial.ReadOnly = true;
			this.ColumnMaterial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnMaterial.Width = 150;
			// 
			// ColumnDerivation
			// 
			this.ColumnDerivation.HeaderText = "派生元";
			this.ColumnDerivation.Name = "ColumnDerivation";
			this.ColumnDerivation.ReadOnly = true;
			this.ColumnDerivation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnDerivation.Width = 70;
			// 
			// ColumnLv1
			// 
			this.ColumnLv1.HeaderText = "Lv1";
			this.ColumnLv1.Name = "ColumnLv1";
			this.ColumnLv1.ReadOnly = true;
			this.ColumnLv1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLv1.Width = 50;
			// 
			// ColumnLv2
			// 
			this.ColumnLv2.HeaderText = "Lv2";
			this.ColumnLv2.Name = "ColumnLv2";
			this.ColumnLv2.ReadOnly = true;
			this.ColumnLv2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLv2.Width = 50;
			// 
			// ColumnLv3
			// 
			this.ColumnLv3.HeaderText = "Lv3";
			this.ColumnLv3.Name = "ColumnLv3";
			this.ColumnLv3.ReadOnly = true;
			this.ColumnLv3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLv3.Width = 50;
			// 
			// ColumnLv4
			// 
			this.ColumnLv4.HeaderText = "Lv4";
			this.ColumnLv4.Name = "ColumnLv4";
			this.ColumnLv4.ReadOnly = true;
			this.ColumnLv4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLv4.Width = 50;
			// 
			// ColumnLv5
			// 
			this.ColumnLv5.HeaderText = "Lv5";
			this.ColumnLv5.Name = "ColumnLv5";
			this.ColumnLv5.ReadOnly = true;
			this.ColumnLv5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLv5.Width = 50;
			// 
			// ColumnLv6
			// 
			this.ColumnLv6.HeaderText = "Lv6";
			this.ColumnLv6.Name = "ColumnLv6";
			this.ColumnLv6.ReadOnly = true;
			this.ColumnLv6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLv6.Width = 50;
			// 
			// ColumnLv7
			// 
			this.ColumnLv7.HeaderText = "Lv7";
			this.ColumnLv7.Name = "ColumnLv7";
			this.ColumnLv7.ReadOnly = true;
			this.ColumnLv7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLv7.Width = 50;
			// 
			// ColumnTotal
			// 
			this.ColumnTotal.HeaderText = "合計";
			this.ColumnTotal.Name = "ColumnTotal";
			this.ColumnTotal.ReadOnly = true;
			this.ColumnTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnTotal.Width = 70;
			// 
			// checkBoxSlotDef
			// 
			this.checkBoxSlotDef.AutoSize = true;
			this.checkBoxSlotDef.Location = new System.Drawing.Point(472, 7);
			this.checkBoxSlotDef.Name = "checkBoxSlotDef";
			this.checkBoxSlotDef.Size = new System.Drawing.Size(136, 16);
			this.checkBoxSlotDef.TabIndex = 12;
			this.checkBoxSlotDef.Text = "スロットや防御力も表示";
			this.checkBoxSlotDef.UseVisualStyleBackColor = true;
			this.checkBoxSlotDef.CheckedChanged += new System.EventHandler(this.checkBoxSlotDef_CheckedChanged);
			// 
			// label16
			// 
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.Location = new System.Drawing.Point(312, 4);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(45, 20);
			this.label16.TabIndex = 14;
			this.label16.Text = "強化Lv";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBoxStrengthenedLevel
			// 
			this.comboBoxStrengthenedLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStrengthenedLevel.FormattingEnabled = true;
			this.comboBoxStrengthenedLevel.Location = new System.Drawing.Point(421, 4);
			this.comboBoxStrengthenedLevel.MaxDropDownItems = 25;
			this.comboBoxStrengthenedLevel.Name = "comboBoxStrengthenedLevel";
			this.comboBoxStrengthenedLevel.Size = new System.Drawing.Size(44, 20);
			this.comboBoxStrengthenedLevel.TabIndex = 13;
			this.comboBoxStrengthenedLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxStrengthenedLevel_SelectedIndexChanged);
			// 
			// buttonClipboardCopy
			// 
			this.buttonClipboardCopy.Location = new System.Drawing.Point(6, 18);
			this.buttonClipboardCopy.Name = "buttonClipboardCopy";
			this.buttonClipboardCopy.Size = new System.Drawing.Size(64, 20);
			this.buttonClipboardCopy.TabIndex = 15;
			this.buttonClipboardCopy.Text = "すべて";
			this.buttonClipboardCopy.UseVisualStyleBackColor = true;
			this.buttonClipboardCopy.Click += new System.EventHandler(this.buttonClipboardCopy_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItemFile,
			this.ToolStripMenuItemEdit,
			this.ToolStripMenuItemHelp});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(814, 24);
			this.menuStrip1.TabIndex = 16;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ToolStripMenuItemFile
			// 
			this.ToolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItemFileOpen,
			this.ToolStripMenuItemFileSaveListEdit,
			this.toolStripSeparator1,
			this.ToolStripMenuItemFileQuit});
			this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
			this.ToolStripMenuItemFile.Size = new System.Drawing.Size(66, 20);
			this.ToolStripMenuItemFile.Text = "ファイル(&F)";
			// 
			// ToolStripMenuItemFileOpen
			// 
			this.ToolStripMenuItemFileOpen.Name = "ToolStripMenuItemFileOpen";
			this.ToolStripMenuItemFileOpen.Size = new System.Drawing.Size(173, 22);
			this.ToolStripMenuItemFileOpen.Text = "編集画面を開く(&O)...";
			this.ToolStripMenuItemFileOpen.Click += new System.EventHandler(this.ToolStripMenuItemFileOpen_Click);
			// 
			// ToolStripMenuItemFileSaveListEdit
			// 
			this.ToolStripMenuItemFileSaveListEdit.Name = "ToolStripMenuItemFileSaveListEdit";
			this.ToolStripMenuItemFileSaveListEdit.Size = new System.Drawing.Size(173, 22);
			this.ToolStripMenuItemFileSaveListEdit.Text = "保存リストの整理(&E)...";
			this.ToolStripMenuItemFileSaveListEdit.Click += new System.EventHandler(this.ToolStripMenuItemFileSaveListEdit_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
			// 
			// ToolStripMenuItemFileQuit
			// 
			this.ToolStripMenuItemFileQuit.Name = "ToolStripMenuItemFileQuit";
			this.ToolStripMenuItemFileQuit.Size = new System.Drawing.Size(173, 22);
			this.ToolStripMenuItemFileQuit.Text = "終了(&X)";
			this.ToolStripMenuItemFileQuit.Click += new System.EventHandler(this.ToolStripMenuItemFileQuit_Click);
			// 
			// ToolStripMenuItemEdit
			// 
			this.ToolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItemEditClipboardCopy,
			this.ToolStripMenuItemEditClipboardCopy2});
			this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
			this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(56, 20);
			this.ToolStripMenuItemEdit.Text = "編集(&E)";
			// 
			// ToolStripMenuItemEditClipboardCopy
			// 
			this.ToolStripMenuItemEditClipboardCopy.Name = "ToolStripMenuItemEditClipboardCopy";
			this.ToolStripMenuItemEditClipboardCopy.Size = new System.Drawing.Size(259, 22);
			this.ToolStripMenuItemEditClipboardCopy.Text = "クリップボードにコピー(&C)";
			this.ToolStripMenuItemEditClipboardCopy.Click += new System.EventHandler(this.ToolStripMenuItemEditClipboardCopy_Click);
			// 
			// ToolStripMenuItemEditClipboardCopy2
			// 
			this.ToolStripMenuItemEditClipboardCopy2.Name = "ToolStripMenuItemEditClipboardCopy2";
			this.ToolStripMenuItemEditClipboardCopy2.Size = new System.Drawing.Size(259, 22);
			this.ToolStripMenuItemEditClipboardCopy2.Text = "素材と合計のみクリップボードにコピー(&B)";
			this.ToolStripMenuItemEditClipboardCopy2.Click += new System.EventHandler(this.ToolStripMenuItemEditClipboardCopy2_Click);
			// 
			// ToolStripMenuItemHelp
			// 
			this.ToolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItemHelpVersion});
			this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
			this.ToolStripMenuItemHelp.Size = new System.Drawing.Size(62, 20);
			this.ToolStripMenuItemHelp.Text = "ヘルプ(&H)";
			// 
			// ToolStripMenuItemHelpVersion
			// 
			this.ToolStripMenuItemHelpVersion.Name = "ToolStripMenuItemHelpVersion";
			this.ToolStripMenuItemHelpVersion.Size = new System.Drawing.Size(155, 22);
			this.ToolStripMenuItemHelpVersion.Text = "バージョン情報(&A)";
			this.ToolStripMenuItemHelpVersion.Click += new System.EventHandler(this.ToolStripMenuItemHelpVersion_Click);
			// 
			// label17
			// 
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.Location = new System.Drawing.Point(94, 4);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(48, 20);
			this.label17.TabIndex = 18;
			this.label17.Text = "派生元";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelDerivation
			// 
			this.panelDerivation.Controls.Add(this.radioButtonDerivAll);
			this.panelDerivation.Controls.Add(this.radioButtonDerivNormal);
			this.panelDerivation.Location = new System.Drawing.Point(144, 4);
			this.panelDerivation.Name = "panelDerivation";
			this.panelDerivation.Size = new System.Drawing.Size(165, 20);
			this.panelDerivation.TabIndex = 19;
			// 
			// radioButtonDerivAll
			// 
			this.radioButtonDerivAll.AutoSize = true;
			this.radioButtonDerivAll.Location = new System.Drawing.Point(73, 2);
			this.radioButtonDerivAll.Name = "radioButtonDerivAll";
			this.radioButtonDerivAll.Size = new System.Drawing.Size(83, 16);
			this.radioButtonDerivAll.TabIndex = 1;
			this.radioButtonDerivAll.TabStop = true;
			this.radioButtonDerivAll.Text = "まとめて表示";
			this.radioButtonDerivAll.UseVisualStyleBackColor = true;
			this.radioButtonDerivAll.CheckedChanged += new System.EventHandler(this.radioButtonDerivAll_CheckedChanged);
			// 
			// radioButtonDerivNormal
			// 
			this.radioButtonDerivNormal.AutoSize = true;
			this.radioButtonDerivNormal.Location = new System.Drawing.Point(2, 2);
			this.radioButtonDerivNormal.Name = "radioButtonDerivNormal";
			this.radioButtonDerivNormal.Size = new System.Drawing.Size(71, 16);
			this.radioButtonDerivNormal.TabIndex = 0;
			this.radioButtonDerivNormal.TabStop = true;
			this.radioButtonDerivNormal.Text = "個別表示";
			this.radioButtonDerivNormal.UseVisualStyleBackColor = true;
			this.radioButtonDerivNormal.CheckedChanged += new System.EventHandler(this.radioButtonDerivNormal_CheckedChanged);
			// 
			// comboBoxStrengthenedStartLevel
			// 
			this.comboBoxStrengthenedStartLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStrengthenedStartLevel.FormattingEnabled = true;
			this.comboBoxStrengthenedStartLevel.Location = new System.Drawing.Point(360, 4);
			this.comboBoxStrengthenedStartLevel.MaxDropDownItems = 25;
			this.comboBoxStrengthenedStartLevel.Name = "comboBoxStrengthenedStartLevel";
			this.comboBoxStrengthenedStartLevel.Size = new System.Drawing.Size(44, 20);
			this.comboBoxStrengthenedStartLevel.TabIndex = 20;
			this.comboBoxStrengthenedStartLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxStrengthenedStartLevel_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(404, 8);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(17, 12);
			this.label19.TabIndex = 21;
			this.label19.Text = "～";
			// 
			// buttonEdit
			// 
			this.buttonEdit.Location = new System.Drawing.Point(693, 4);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(64, 20);
			this.buttonEdit.TabIndex = 22;
			this.buttonEdit.Text = "編集...";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.buttonTotalOnly);
			this.groupBox3.Controls.Add(this.buttonClipboardCopy);
			this.groupBox3.Location = new System.Drawing.Point(6, 238);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(82, 74);
			this.groupBox3.TabIndex = 23;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "クリップボード";
			// 
			// buttonTotalOnly
			// 
			this.buttonTotalOnly.Location = new System.Drawing.Point(6, 44);
			this.buttonTotalOnly.Name = "buttonTotalOnly";
			this.buttonTotalOnly.Size = new System.Drawing.Size(64, 20);
			this.buttonTotalOnly.TabIndex = 16;
			this.buttonTotalOnly.Text = "合計のみ";
			this.buttonTotalOnly.UseVisualStyleBackColor = true;
			this.buttonTotalOnly.Click += new System.EventHandler(this.buttonTotalOnly_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.buttonMultiClear);
			this.groupBox4.Controls.Add(this.checkBoxMultiAll);
			this.groupBox4.Controls.Add(this.listBoxMulti);
			this.groupBox4.Controls.Add(this.buttonMultiDelete);
			this.groupBox4.Controls.Add(this.buttonMultiDisplay);
			this.groupBox4.Controls.Add(this.buttonMultiAdd);
			this.groupBox4.Location = new System.Drawing.Point(6, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(111, 201);
			this.groupBox4.TabIndex = 24;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "複数選択";
			// 
			// buttonMultiClear
			// 
			this.buttonMultiClear.Location = new System.Drawing.Point(66, 172);
			this.buttonMultiClear.Name = "buttonMultiClear";
			this.buttonMultiClear.Size = new System.Drawing.Size(39, 20);
			this.buttonMultiClear.TabIndex = 20;
			this.buttonMultiClear.Text = "解除";
			this.buttonMultiClear.UseVisualStyleBackColor = true;
			this.buttonMultiClear.Click += new System.EventHandler(this.buttonMultiClear_Click);
			// 
			// checkBoxMultiAll
			// 
			this.checkBoxMultiAll.AutoSize = true;
			this.checkBoxMultiAll.Location = new System.Drawing.Point(6, 150);
			this.checkBoxMultiAll.Name = "checkBoxMultiAll";
			this.checkBoxMultiAll.Size = new System.Drawing.Size(89, 16);
			this.checkBoxMultiAll.TabIndex = 19;
			this.checkBoxMultiAll.Text = "すべてまとめる";
			this.checkBoxMultiAll.UseVisualStyleBackColor = true;
			this.checkBoxMultiAll.CheckedChanged += new System.EventHandler(this.checkBoxMultiAll_CheckedChanged);
			// 
			// listBoxMulti
			// 
			this.listBoxMulti.FormattingEnabled = true;
			this.listBoxMulti.HorizontalScrollbar = true;
			this.listBoxMulti.ItemHeight = 12;
			this.listBoxMulti.Location = new System.Drawing.Point(6, 44);
			this.listBoxMulti.Name = "listBoxMulti";
			this.listBoxMulti.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxMulti.Size = new System.Drawing.Size(95, 100);
			this.listBoxMulti.TabIndex = 18;
			// 
			// buttonMultiDelete
			// 
			this.buttonMultiDelete.Location = new System.Drawing.Point(56, 18);
			this.buttonMultiDelete.Name = "buttonMultiDelete";
			this.buttonMultiDelete.Size = new System.Drawing.Size(45, 20);
			this.buttonMultiDelete.TabIndex = 17;
			this.buttonMultiDelete.Text = "削除";
			this.buttonMultiDelete.UseVisualStyleBackColor = true;
			this.buttonMultiDelete.Click += new System.EventHandler(this.buttonMultiDelete_Click);
			// 
			// buttonMultiDisplay
			// 
			this.buttonMultiDisplay.Location = new System.Drawing.Point(6, 172);
			this.buttonMultiDisplay.Name = "buttonMultiDisplay";
			this.buttonMultiDisplay.Size = new System.Drawing.Size(54, 20);
			this.buttonMultiDisplay.TabIndex = 17;
			this.buttonMultiDisplay.Text = "表示";
			this.buttonMultiDisplay.UseVisualStyleBackColor = true;
			this.buttonMultiDisplay.Click += new System.EventHandler(this.buttonMultiDisplay_Click);
			// 
			// buttonMultiAdd
			// 
			this.buttonMultiAdd.Location = new System.Drawing.Point(6, 18);
			this.buttonMultiAdd.Name = "buttonMultiAdd";
			this.buttonMultiAdd.Size = new System.Drawing.Size(45, 20);
			this.buttonMultiAdd.TabIndex = 17;
			this.buttonMultiAdd.Text = "追加";
			this.buttonMultiAdd.UseVisualStyleBackColor = true;
			this.buttonMultiAdd.Click += new System.EventHandler(this.buttonMultiAdd_Click);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.panelUnder);
			this.panelMain.Controls.Add(this.panelUpper);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 24);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(814, 654);
			this.panelMain.TabIndex = 25;
			// 
			// panelUnder
			// 
			this.panelUnder.Controls.Add(this.panelUnder_fill);
			this.panelUnder.Controls.Add(this.panelUnder_right);
			this.panelUnder.Controls.Add(this.panelUnder_top);
			this.panelUnder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUnder.Location = new System.Drawing.Point(0, 234);
			this.panelUnder.Name = "panelUnder";
			this.panelUnder.Size = new System.Drawing.Size(814, 420);
			this.panelUnder.TabIndex = 1;
			// 
			// panelUnder_fill
			// 
			this.panelUnder_fill.Controls.Add(this.groupBox2);
			this.panelUnder_fill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUnder_fill.Location = new System.Drawing.Point(0, 25);
			this.panelUnder_fill.Name = "panelUnder_fill";
			this.panelUnder_fill.Size = new System.Drawing.Size(687, 395);
			this.panelUnder_fill.TabIndex = 2;
			// 
			// panelUnder_right
			// 
			this.panelUnder_right.Controls.Add(this.groupBox4);
			this.panelUnder_right.Controls.Add(this.groupBox3);
			this.panelUnder_right.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelUnder_right.Location = new System.Drawing.Point(687, 25);
			this.panelUnder_right.Name = "panelUnder_right";
			this.panelUnder_right.Size = new System.Drawing.Size(127, 395);
			this.panelUnder_right.TabIndex = 1;
			// 
			// panelUnder_top
			// 
			this.panelUnder_top.Controls.Add(this.checkBoxItemBoxSort);
			this.panelUnder_top.Controls.Add(this.label17);
			this.panelUnder_top.Controls.Add(this.panelDerivation);
			this.panelUnder_top.Controls.Add(this.label16);
			this.panelUnder_top.Controls.Add(this.buttonEdit);
			this.panelUnder_top.Controls.Add(this.checkBoxSlotDef);
			this.panelUnder_top.Controls.Add(this.label19);
			this.panelUnder_top.Controls.Add(this.comboBoxStrengthenedLevel);
			this.panelUnder_top.Controls.Add(this.comboBoxStrengthenedStartLevel);
			this.panelUnder_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUnder_top.Location = new System.Drawing.Point(0, 0);
			this.panelUnder_top.Name = "panelUnder_top";
			this.panelUnder_top.Size = new System.Drawing.Size(814, 25);
			this.panelUnder_top.TabIndex = 0;
			// 
			// checkBoxItemBoxSort
			// 
			this.checkBoxItemBoxSort.AutoSize = true;
			this.checkBoxItemBoxSort.Location = new System.Drawing.Point(613, 7);
			this.checkBoxItemBoxSort.Name = "checkBoxItemBoxSort";
			this.checkBoxItemBoxSort.Size = new System.Drawing.Size(70, 16);
			this.checkBoxItemBoxSort.TabIndex = 23;
			this.checkBoxItemBoxSort.Text = "ボックス順";
			this.checkBoxItemBoxSort.UseVisualStyleBackColor = true;
			this.checkBoxItemBoxSort.CheckedChanged += new System.EventHandler(this.checkBoxItemBoxSort_CheckedChanged);
			// 
			// panelUpper
			// 
			this.panelUpper.Controls.Add(this.panel4);
			this.panelUpper.Controls.Add(this.listBoxProtection);
			this.panelUpper.Controls.Add(this.groupBox1);
			this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUpper.Location = new System.Drawing.Point(0, 0);
			this.panelUpper.Name = "panelUpper";
			this.panelUpper.Size = new System.Drawing.Size(814, 234);
			this.panelUpper.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(814, 678);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(822, 705);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MHFPM";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelParts.ResumeLayout(false);
			this.panelParts.PerformLayout();
			this.panelMaleFemale.ResumeLayout(false);
			this.panelMaleFemale.PerformLayout();
			this.panelJobs.ResumeLayout(false);
			this.panelJobs.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterial)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panelDerivation.ResumeLayout(false);
			this.panelDerivation.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.panelMain.ResumeLayout(false);
			this.panelUnder.ResumeLayout(false);
			this.panelUnder_fill.ResumeLayout(false);
			this.panelUnder_fill.PerformLayout();
			this.panelUnder_right.ResumeLayout(false);
			this.panelUnder_top.ResumeLayout(false);
			this.panelUnder_top.PerformLayout();
			this.panelUpper.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Fills the five part dictionaries, reading each base file before its 'sp' file. Because
		/// readCSV keeps the first entry it sees for a name, a name found in both files keeps the
		/// base file's data.
		/// </summary>
		private void loadMasterData()
		{
			readCSV("csv/head.csv", ref headList);
			readCSV("csv/headsp.csv", ref headList);
			readCSV("csv/body.csv", ref bodyList);
			readCSV("csv/bodysp.csv", ref bodyList);
			readCSV("csv/arm.csv", ref armsList);
			readCSV("csv/armsp.csv", ref armsList);
			readCSV("csv/wst.csv", ref waistList);
			readCSV("csv/wstsp.csv", ref waistList);
			readCSV("csv/leg.csv", ref legsList);
			readCSV("csv/legsp.csv", ref legsList);
			readItemCSV();
		}
		/// <summary>
		/// Parses each line into a protectionData and adds it under its name unless the name is
		/// empty or already present. A missing file shows a message and, if the dictionary is still
		/// empty, adds a placeholder under the empty key so later lookups find something.
		/// </summary>
		private void readCSV(string csvPath, ref Dictionary<string, protectionData> list)
		{
			string line = "";
			if (System.IO.File.Exists(csvPath))
			{
				System.IO.StreamReader file = new System.IO.StreamReader(csvPath, System.Text.Encoding.Default);
				while ((line = file.ReadLine()) != null)
				{
					protectionData pd = new protectionData(line);
					if (!list.ContainsKey(pd.name) && pd.name.Length != 0)
					{
						list.Add(pd.name, pd);
					}
				}
				file.Close();
			}else{
				System.Windows.Forms.MessageBox.Show(csvPath + " が存在しません。");
				if (list.Count==0){
					list.Add("",new protectionData());
				}
			}
		}
		/// <summary>
		/// Reads itemlist.csv, taking column 2 as the material name and column 1 as its type. Lines
		/// with fewer than three columns or an empty name are ignored.
		/// </summary>
		private void readItemCSV()
		{
			string line = "";
			string csvPath = "csv/itemlist.csv";
			// The position counter advances only when a new name is stored: with names A, B, A, C
			// the positions are 1, 2 and 3, and the repeated A keeps 1.
			int itembox = 1;
			if (System.IO.File.Exists(csvPath))
			{
				System.IO.StreamReader file = new System.IO.StreamReader(csvPath, System.Text.Encoding.Default);
				while ((line = file.ReadLine()) != null)
				{
					string[] splitLine = line.Split(',');
					if ((splitLine != null)&&(splitLine.Length>=3))
					{
						string itemName = splitLine[2];
						string itemType = splitLine[1];
						if ((itemName!=null)&&(itemName.Length>0))
						{
							string[] value = { itembox.ToString(), itemType };
							if (!itemTable.ContainsKey(itemName)) {
								itemTable.Add(itemName, value);
								itembox++;
							}
						}
					}
				}
				file.Close();
			}else{
				System.Windows.Forms.MessageBox.Show(csvPath + " が存在しません。");
			}
		}
		/// <summary>
		/// Reads /data/option elements from config.xml; each has a type attribute naming the
		/// setting and value children holding the choice. Each check only moves a setting away from
		/// its default, so a value that matches nothing leaves the default in place.
		/// </summary>
		private void readConfig()
		{
			string configPath = "config.xml";
			if (System.IO.File.Exists(configPath))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(configPath);
				string xmlOptionPath = "/data/option";
				XmlNodeList optionList = doc.SelectNodes(xmlOptionPath);
				foreach (XmlNode option in optionList)
				{
					string optionType = "";
					foreach (XmlAttribute attribute in option.Attributes)
					{
						if (attribute.Name == "type")
						{
							optionType = attribute.InnerText;
						}
					}
					foreach (XmlNode node in option)
					{
						if (node.Name == "value")
						{
							string nodeValue = node.InnerText;
							
							if (optionType.Length != 0 && optionType == "性別" && nodeValue == "男")
							{
								defaultOption.sex = defaultOptionData.SEX_MALE;
							}
							if (optionType.Length != 0 && optionType == "職業" && nodeValue == "ガンナー")
							{
								defaultOption.job = defaultOptionData.JOB_GUNNER;
							}
							if (optionType.Length != 0 && optionType == "部位")
							{
								if (nodeValue == "胴")
								{
									defaultOption.parts = defaultOptionData.PARTS_BODY;
								}
								else if (nodeValue == "腕")
								{
									defaultOption.parts = defaultOptionData.PARTS_ARM;
								}
								else if (nodeValue == "腰")
								{
									defaultOption.parts = defaultOptionData.PARTS_WST;
								}
								else if (nodeValue == "脚")
								{
									defaultOption.parts = defaultOptionData.PARTS_LEG;
								}
							}
							if (optionType.Length != 0 && optionType == "派生元表示" && nodeValue == "まとめて表示")
							{
								defaultOption.derivation = defaultOptionData.DERIV_ALL;
							}
							if (optionType.Length != 0 && optionType == "合計のカッコ" && nodeValue == "OFF")
							{
								defaultOption.total = defaultOptionData.TOTAL_OFF;
							}
							if (optionType.Length != 0 && optionType == "ボックス順" && nodeValue == "ON")
							{
								// Checking the box here raises its CheckedChanged handler, which
								// rebuilds the grid for whatever the list box currently holds.
								this.checkBoxItemBoxSort.Checked = true;
							}
							if (optionType.Length != 0 && optionType == "性別区別" && nodeValue == "false")
							{
								isDistinguishSex = false;
							}
							if (optionType.Length != 0 && optionType == "職業区別" && nodeValue == "false")
							{
								isDistinguishJob = false;
							}
							if (optionType.Length != 0 && optionType == "テストボタン出力" && nodeValue == "true")
							{
								isVisibleTestButton = true;
							}
							if (optionType.Length != 0 && optionType == "出力ミリ秒" && nodeValue.Length != 0)
							{
								// A value that cannot be converted is ignored, leaving milliSec
								// unchanged.
								try
								{
									milliSec = Convert.ToInt32(nodeValue);
								}
								catch (SystemException e)
								{
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Applies the config, then fills the combo boxes whose indices the enums mirror. Setting
		/// Checked or SelectedIndex raises the controls' change events, so rePaint and grid
		/// rebuilds run several times during this method. Before comboBoxRare and comboBoxSlot get
		/// items their SelectedIndex is -1, which matches no case in makeKeyList, so no rarity or
		/// slot filter applies on those early passes.
		/// </summary>
		private void setDefault()
		{
			//設定ファイル読込
			readConfig();

			// オプション設定
			if (defaultOption.sex == defaultOptionData.SEX_MALE)
			{
				radioButtonMale.Checked = true;
			}
			else
			{
				radioButtonFemale.Checked = true;
			}
			if (defaultOption.job == defaultOptionData.JOB_GUNNER)
			{
				radioButtonGunner.Checked = true;
			}
			else
			{
				radioButtonBlade.Checked = true;
			}
			if (defaultOption.parts == defaultOptionData.PARTS_BODY)
			{
				radioButtonPartsBody.Checked = true;
			}
			else if (defaultOption.parts == defaultOptionData.PARTS_ARM)
			{
				radioButtonPartsArm.Checked = true;
			}
			else if (defaultOption.parts == defaultOptionData.PARTS_WST)
			{
				radioButtonPartsWaist.Checked = true;
			}
			else if (defaultOption.parts == defaultOptionData.PARTS_LEG)
			{
				radioButtonPartsLeg.Checked = true;
			}else{
				// Head is the fallback when the config names no other part.
				radioButtonPartsHead.Checked = true;
			}
			if (isVisibleTestButton)
			{
				buttonTest.Visible = true;
			}

			// Item order must stay in step with the RARE enum; for example '3 以下' is index 4,
			// which casts to UNDER3.
			comboBoxRare.Items.Add("全て");
			comboBoxRare.Items.Add("-------");
			comboBoxRare.Items.Add("1 以下");
			comboBoxRare.Items.Add("2 以下");
			comboBoxRare.Items.Add("3 以下");
			comboBoxRare.Items.Add("4 以下");
			comboBoxRare.Items.Add("5 以下");
			comboBoxRare.Items.Add("6 以下");
			comboBoxRare.Items.Add("7 以下");
			comboBoxRare.Items.Add("-------");
			comboBoxRare.Items.Add("1 のみ");
			comboBoxRare.Items.Add("2 のみ");
			comboBoxRare.Items.Add("3 のみ");
			comboBoxRare.Items.Add("4 のみ");
			comboBoxRare.Items.Add("5 のみ");
			comboBoxRare.Items.Add("6 のみ");
			comboBoxRare.Items.Add("7 のみ");
			comboBoxRare.Items.Add("8 のみ");
			comboBoxRare.Items.Add("-------");
			comboBoxRare.Items.Add("2 以上");
			comboBoxRare.Items.Add("3 以上");
			comboBoxRare.Items.Add("4 以上");
			comboBoxRare.Items.Add("5 以上");
			comboBoxRare.Items.Add("6 以上");
			comboBoxRare.Items.Add("7 以上");
			comboBoxRare.Items.Add("8 以上");
			comboBoxRare.SelectedIndex = 0;

			checkBoxCreateEnable.Checked = true;


			// Item order must stay in step with the SLOT enum.
			comboBoxSlot.Items.Add("全て");
			comboBoxSlot.Items.Add("-------");
			comboBoxSlot.Items.Add("0 のみ");
			comboBoxSlot.Items.Add("1 のみ");
			comboBoxSlot.Items.Add("2 のみ");
			comboBoxSlot.Items.Add("3 のみ");
			comboBoxSlot.Items.Add("-------");
			comboBoxSlot.Items.Add("1 以上");
			comboBoxSlot.Items.Add("2 以上");
			comboBoxSlot.Items.Add("3 以上");
			comboBoxSlot.SelectedIndex = 0;

			checkBoxSlotDef.Checked = true;

			// Index 0 '---' means no start level; see STRENGTH_START_LEVEL.
			comboBoxStrengthenedStartLevel.Items.Add("---");
			comboBoxStrengthenedStartLevel.Items.Add("Lv1");
			comboBoxStrengthenedStartLevel.Items.Add("Lv2");
			comboBoxStrengthenedStartLevel.Items.Add("Lv3");
			comboBoxStrengthenedStartLevel.Items.Add("Lv4");
			comboBoxStrengthenedStartLevel.Items.Add("Lv5");
			comboBoxStrengthenedStartLevel.Items.Add("Lv6");
			comboBoxStrengthenedStartLevel.Items.Add("Lv7");
			comboBoxStrengthenedStartLevel.SelectedIndex = 0;
			comboBoxStrengthenedLevel.Items.Add("Lv1");
			comboBoxStrengthenedLevel.Items.Add("Lv2");
			comboBoxStrengthenedLevel.Items.Add("Lv3");
			comboBoxStrengthenedLevel.Items.Add("Lv4");
			comboBoxStrengthenedLevel.Items.Add("Lv5");
			comboBoxStrengthenedLevel.Items.Add("Lv6");
			comboBoxStrengthenedLevel.Items.Add("Lv7");
			// Index 6 is Lv7, so the grid starts at the highest level.
			comboBoxStrengthenedLevel.SelectedIndex = 6;

			if (defaultOption.derivation == defaultOptionData.DERIV_ALL)
			{
				radioButtonDerivAll.Checked = true;
			}
			else
			{
				radioButtonDerivNormal.Checked = true;
			}

			//複数選択
			buttonMultiClear.Enabled = false;
			// The multi-selection controls stay disabled until multiSelectAdd stores an entry.
			buttonMultiDisplay.Enabled = false;
			buttonMultiDelete.Enabled = false;
			checkBoxMultiAll.Enabled = false;

			// Index 0 leaves names in dictionary order; index 1 is SORT_KIND.NAME.
			comboBoxSort.Items.Add("------");
			comboBoxSort.Items.Add("名前順");
			comboBoxSort.SelectedIndex = 0;
		}
		/// <summary>
		/// Returns the live dictionary for the checked part button, not a copy. If no part button
		/// is checked, it returns a new dictionary holding only a placeholder under the empty key.
		/// </summary>
		private Dictionary<string, protectionData> getCurrentHash()
		{
			Dictionary<string, protectionData> currentHash;
			if (radioButtonPartsHead.Checked)
			{
				currentHash = headList;
			}
			else if (radioButtonPartsBody.Checked)
			{
				currentHash = bodyList;
			}
			else if (radioButtonPartsArm.Checked)
			{
				currentHash = armsList;
			}
			else if (radioButtonPartsWaist.Checked)
			{
				currentHash = waistList;
			}
			else if (radioButtonPartsLeg.Checked)
			{
				currentHash = legsList;
			}
			else
			{
				currentHash = new Dictionary<string, protectionData>();
				currentHash.Add("",new protectionData());
			}
			return currentHash;
		}
		/// <summary>
		/// Looks in the current part first, then in every part in head, body, arm, waist, leg
		/// order. This way, names kept in the multi list or named as derivation sources still
		/// resolve after the part button changes. An unknown name yields a new protectionData.
		/// </summary>
		private protectionData getProtectionData(string key)
		{
			Dictionary<string, protectionData> currentHash = getCurrentHash();
			if (currentHash.ContainsKey(key)) {
				return currentHash[key];
			}
			if (headList.ContainsKey(key)) {
				return headList[key];
			}
			if (bodyList.ContainsKey(key)) {
				return bodyList[key];
			}
			if (armsList.ContainsKey(key)) {
				return armsList[key];
			}
			if (waistList.ContainsKey(key)) {
				return waistList[key];
			}
			if (legsList.ContainsKey(key)) {
				return legsList[key];
			}
			return new protectionData();
		}
		/// <summary>
		/// Rebuilds keyList from the current part. An entry is skipped at the first filter it
		/// fails, checked in this order: sex, job, rarity, name text, slot count, then production
		/// type.
		/// </summary>
		private void makeKeyList()
		{
			Dictionary<string, protectionData> currentHash = getCurrentHash();
			keyList.Clear();
			foreach (KeyValuePair<string, protectionData> kvp in currentHash)
			{
				// The sex and job checks drop only entries marked with the opposite value, so
				// entries with any other value pass both.
				protectionData pd = kvp.Value;

				// 性別
				if (radioButtonMale.Checked && isDistinguishSex)
				{
					if(pd.sex == protectionData.SEX_FEMALE)
					{
						continue;
					}
				}
				else if(radioButtonFemale.Checked && isDistinguishSex)
				{
					if( pd.sex == protectionData.SEX_MALE)
					{
						continue;
					}
				}

				// 職業
				if (radioButtonBlade.Checked && isDistinguishJob)
				{
					if(pd.job == protectionData.JOB_GUNNER){
						continue;
					}
				}
				else if(radioButtonGunner.Checked && isDistinguishJob){
					if(pd.job == protectionData.JOB_BLADE){
						continue;
					}
				}

				// レア度
				RARE rare = (RARE)comboBoxRare.SelectedIndex;
				switch(rare)
				{
					case RARE.ONLY1:
						if(pd.rare != 1){
							continue;
						}
						break;
					case RARE.ONLY2:
						if(pd.rare != 2){
							continue;
						}
						break;
					case RARE.ONLY3:
						if(pd.rare != 3){
							continue;
						}
						break;
					case RARE.ONLY4:
						if(pd.rare != 4){
							continue;
						}
						break;
					case RARE.ONLY5:
						if(pd.rare != 5){
							continue;
						}
						break;
					case RARE.ONLY6:
						if(pd.rare != 6){
							continue;
						}
						break;
					case RARE.ONLY7:
						if(pd.rare != 7){
							continue;
						}
						break;
					case RARE.ONLY8:
						if(pd.rare != 8){
							continue;
						}
						break;
					case RARE.UPPER2:
						if(pd.rare < 2){
							continue;
						}
						break;
					case RARE.UPPER3:
						if(pd.rare < 3){
							continue;
						}
						break;
					case RARE.UPPER4:
						if(pd.rare < 4){
							continue;
						}
						break;
					case RARE.UPPER5:
						if(pd.rare < 5){
							continue;
						}
						break;
					case RARE.UPPER6:
						if(pd.rare < 6){
							continue;
						}
						break;
					case RARE.UPPER7:
						if(pd.rare < 7){
							continue;
						}
						break;
					case RARE.UPPER8:
						if(pd.rare < 8){
							continue;
						}
						break;
					case RARE.UNDER1:
						if(pd.rare > 1){
							continue;
						}
						break;
					case RARE.UNDER2:
						if(pd.rare > 2){
							continue;
						}
						break;
					case RARE.UNDER3:
						if(pd.rare > 3){
							continue;
						}
						break;
					case RARE.UNDER4:
						if(pd.rare > 4){
							continue;
						}
						break;
					case RARE.UNDER5:
						if(pd.rare > 5){
							continue;
						}
						break;
					case RARE.UNDER6:
						if(pd.rare > 6){
							continue;
						}
						break;
					case RARE.UNDER7:
						if(pd.rare > 7){
							continue;
						}
						break;
				}

				// 防具名称
				if (textBoxName.Text.Length != 0)
				{
					// A substring match on the name, so typing part of a name keeps every entry
					// that contains it.
					if(pd.name.IndexOf(textBoxName.Text) < 0){
						continue;
					}
				}
				// スロット
				SLOT slot = (SLOT)comboBoxSlot.SelectedIndex;
				// The slot count compared is the last slot element (the highest level listed), or
				// 0 when the entry has no slot data. For example, slots 0,0,0,1,1,2,3 give 3,
				// which passes ONLY3 and UPPER1 to UPPER3.
				int maxSlot = 0;
				if (pd.slotArraySize > 0)
				{
					maxSlot = pd.slot[pd.slotArraySize - 1];
				}
				switch (slot)
				{
					case SLOT.ONLY0:
						if(maxSlot != 0)
						{
							continue;
						}
						break;
					case SLOT.ONLY1:
						if(maxSlot != 1)
						{
							continue;
						}
						break;
					case SLOT.ONLY2:
						if(maxSlot != 2)
						{
							continue;
						}
						break;
					case SLOT.ONLY3:
						if(maxSlot != 3)
						{
							continue;
						}
						break;
					case SLOT.UPPER1:
						if(maxSlot < 1)
						{
							continue;
						}
						break;
					case SLOT.UPPER2:
						if(maxSlot < 2)
						{
							continue;
						}
						break;
					case SLOT.UPPER3:
						if(maxSlot < 3)
						{
							continue;
						}
						break;
				}

				//生産形態
				if(checkBoxCreateEnable.Checked){
					// With the check box on, entries whose production text contains '訓練' or '不可'
					// are left out; an empty text passes.
					if(pd.create != null && pd.create.Length != 0 && (pd.create.IndexOf("訓練") >= 0 || pd.create.IndexOf("不可") >= 0))
					{
						continue;
					}
				}
				keyList.Add(kvp.Key);
			}
		}
		/// <summary>
		/// keyList itself stays unsorted. Only the array copied into the list box is sorted when
		/// name order is chosen, using Array.Sort's default string comparison.
		/// </summary>
		private void setListBoxItems()
		{
			// まずキーの選別をしてキーの配列を保持
			this.makeKeyList();

			// 対象防具名リストボックスクリア
			this.listBoxProtection.Items.Clear();
			
			// あらかじめキーリストソートしておく
			string[] keyArray = keyList.ToArray();
			if (this.comboBoxSort.SelectedIndex == (int)SORT_KIND.NAME)
			{
				Array.Sort(keyArray);
			}
			// 防具名リストボックスに一括登録する
			this.listBoxProtection.Items.AddRange(keyArray);
		}
		/// <summary>
		/// Selecting index 0 raises listBoxProtection_SelectedIndexChanged, which refreshes the
		/// detail panel and the grid for the first name.
		/// </summary>
		private void rePaint()
		{
			// 対象防具名リストボックスに項目を登録する
			setListBoxItems();

			if (keyList.Count > 0)
			{
				listBoxProtection.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Steps through the list from the current selection, drawing each entry, forcing a repaint
		/// with Update and sleeping milliSec between steps. With 5 names and selection 0, the loop
		/// runs for i = 0 to 3 and ends with index 4 selected, since each pass moves the selection
		/// by one.
		/// </summary>
		private void runDisplayTest()
		{
			isTestAvailable = true;
			for (int i = listBoxProtection.SelectedIndex; i < keyList.Count - 1; i++)
			{
				if (isTestAvailable == false)
				{
					break;
				}
				clearProtectionDetail();
				setProtectionDetail(listBoxProtection.Text);
				clearDataGridViewMaterial();
				setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);

				this.Update();
				System.Threading.Thread.Sleep(milliSec);
				// Changing SelectedIndex also raises listBoxProtection_SelectedIndexChanged for
				// the new entry.
				listBoxProtection.SelectedIndex += 1;
			}
		}
		/// <summary>
		/// Blanks every detail label, so any field an entry lacks stays empty when
		/// setProtectionDetail fills only what exists.
		/// </summary>
		private void clearProtectionDetail()
		{
			// 1～7位の強化費用
			this.labelCost1.Text = "";
			this.labelCost2.Text = "";
			this.labelCost3.Text = "";
			this.labelCost4.Text = "";
			this.labelCost5.Text = "";
			this.labelCost6.Text = "";
			this.labelCost7.Text = "";

			//slot
			this.labelSlot1.Text = ""; 
			this.labelSlot2.Text = ""; 
			this.labelSlot3.Text = ""; 
			this.labelSlot4.Text = ""; 
			this.labelSlot5.Text = ""; 
			this.labelSlot6.Text = ""; 
			this.labelSlot7.Text = ""; 

			//Lv1～7
			this.labelDef1.Text = ""; 
			this.labelDef2.Text = ""; 
			this.labelDef3.Text = ""; 
			this.labelDef4.Text = ""; 
			this.labelDef5.Text = ""; 
			this.labelDef6.Text = ""; 
			this.labelDef7.Text = ""; 

			// レア度
			this.labelRare.Text = "";

			// スキル
			this.labelSkill.Text = "";

			// 派生元
			this.labelDerivFrom.Text = "";

			// 生産形態
			this.labelCreateType.Text = "";

			// 強化費用合計
			this.labelCostAll.Text = "";

			// 属性耐性
			this.labelResistFire.Text = "";
			this.labelResistWater.Text = "";
			this.labelResistThunder.Text = "";
			this.labelResistIce.Text = "";
			this.labelResistDragon.Text = "";
		}
		/// <summary>
		/// Fills each row of seven labels only up to the entry's array size, so an entry with 4
		/// cost values leaves Lv5 to Lv7 blank. Costs use '#,##0', so 11249 shows as 11,249.
		/// </summary>
		private void setProtectionDetail(string key)
		{
			protectionData pd = getProtectionData(key);

			int elementMax = 0;

			elementMax = pd.costArraySize;
			if (elementMax > 0)
			{
				this.labelCost1.Text = pd.cost[0].ToString("#,##0");
			}
			if(elementMax > 1)
			{
				this.labelCost2.Text = pd.cost[1].ToString("#,##0");
			}
			if(elementMax > 2)
			{
				this.labelCost3.Text = pd.cost[2].ToString("#,##0");
			}
			if(elementMax > 3)
			{
				this.labelCost4.Text = pd.cost[3].ToString("#,##0");
			}
			if(elementMax > 4)
			{
				this.labelCost5.Text = pd.cost[4].ToString("#,##0");
			}
			if(elementMax > 5)
			{
				this.labelCost6.Text = pd.cost[5].ToString("#,##0");
			}
			if(elementMax > 6)
			{
				this.labelCost7.Text = pd.cost[6].ToString("#,##0");
			}

			elementMax = pd.slotArraySize;
			if (elementMax > 0)
			{
				this.labelSlot1.Text = pd.getSlotStr(pd.slot[0]);
			}
			if(elementMax > 1)
			{
				this.labelSlot2.Text = pd.getSlotStr(pd.slot[1]);
			}
			if(elementMax > 2)
			{
				this.labelSlot3.Text = pd.getSlotStr(pd.slot[2]);
			}
			if(elementMax > 3)
			{
				this.labelSlot4.Text = pd.getSlotStr(pd.slot[3]);
			}
			if(elementMax > 4)
			{
				this.labelSlot5.Text = pd.getSlotStr(pd.slot[4]);
			}
			if(elementMax > 5)
			{
				this.labelSlot6.Text = pd.getSlotStr(pd.slot[5]);
			}
			if(elementMax > 6)
			{
				this.labelSlot7.Text = pd.getSlotStr(pd.slot[6]);
			}

			elementMax = pd.defenseArraySize;
			if (elementMax > 0)
			{
				this.labelDef1.Text = pd.defense[0].ToString();
			}
			if(elementMax > 1)
			{
				this.labelDef2.Text = pd.defense[1].ToString();
			}
			if(elementMax > 2)
			{
				this.labelDef3.Text = pd.defense[2].ToString();
			}
			if(elementMax > 3)
			{
				this.labelDef4.Text = pd.defense[3].ToString();
			}
			if(elementMax > 4)
			{
				this.labelDef5.Text = pd.defense[4].ToString();
			}
			if(elementMax > 5)
			{
				this.labelDef6.Text = pd.defense[5].ToString();
			}
			if(elementMax > 6)
			{
				this.labelDef7.Text = pd.defense[6].ToString();
			}

			// レア度
			this.labelRare.Text = pd.rare.ToString();

			// スキル
			elementMax = pd.skillMax;
			if (elementMax > 0)
			{
				string setSkillStr = "";
				for(int i = 0; i < elementMax; i++)
				{
					// A skill whose name or value index is out of range throws; the exception is
					// swallowed, so that skill is left out of the line.
					try
					{
						setSkillStr = setSkillStr + pd.skillName[i] + "：" + pd.skillValue[i] + "  ";
					}
					catch(Exception e)
					{
					}
				}
				this.labelSkill.Text = setSkillStr;
			}

			// 派生元
			if (pd.derivation.Length != 0)
			{
				this.labelDerivFrom.Text = pd.derivation + " Lv" + pd.derivationLv;
			}

			// 生産形態
			if (pd.create.Length != 0)
			{
				this.labelCreateType.Text = pd.create;
			}

			// 強化費用合計
			int costTotal = 0;
			// Sums every cost value regardless of the chosen levels; for example, 75,000 and 3,749
			// give '78,749z'.
			elementMax = pd.costArraySize;
			for(int i = 0; i < elementMax; i++){
				costTotal += pd.cost[i];
			}
			this.labelCostAll.Text = costTotal.ToString("#,##0") + "z";

			// 属性耐性
			labelResistFire.Text = pd.resistFire.ToString();
			labelResistWater.Text = pd.resistWater.ToString();
			labelResistThunder.Text = pd.resistThunder.ToString();
			labelResistIce.Text = pd.resistIce.ToString();
			labelResistDragon.Text = pd.resistDragon.ToString();
		}
		/// <summary>
		/// Must run before each rebuild. It empties the rows, usedDerivationKeyList, the shared
		/// material dictionary and the carried cost, all of which the recursive grid methods add
		/// to. The derivation column is shown only in merged mode, where it holds counts summed
		/// from derivation sources.
		/// </summary>
		private void clearDataGridViewMaterial()
		{
			// 素材ビューをクリア
			this.dataGridViewMaterial.Rows.Clear();

			this.dataGridViewMaterial.RowTemplate.Height = 15;
			this.dataGridViewMaterial.RowTemplate.MinimumHeight = 15;
			this.dataGridViewMaterial.AlternatingRowsDefaultCellStyle.BackColor = Color.Lavender;
			usedDerivationKeyList.Clear();
			if (this.checkBoxItemBoxSort.Checked == true)
			{
				// With box order on, the shared dictionary orders names through ItemBoxComparer
				// and itemTable; otherwise it uses the default string comparer.
				this.dataGridViewMaterialSortedList = new SortedDictionary<string, string[]>(new ItemBoxComparer(this.itemTable));
			}
			else
			{
				this.dataGridViewMaterialSortedList = new SortedDictionary<string, string[]>();
			}
			this.dataGridViewMaterialSortedList.Clear();
			this.dataGridViewMaterialTotalCost = 0;
			if (this.radioButtonDerivAll.Checked)
			{
				this.dataGridViewMaterial.Columns["ColumnDerivation"].Visible = true;
			}
			else
			{
				this.dataGridViewMaterial.Columns["ColumnDerivation"].Visible = false;
			}
		}
		/// <summary>
		/// Draws one entry's section and follows its derivation source while no start level is
		/// chosen (startLevel 0). In merged mode, the chain's materials and costs are first folded
		/// into the shared dictionary so this entry's section shows them. In individual mode, each
		/// source gets its own section up to the level it derives from. For example, with A from B
		/// Lv5, B from C Lv3 and end level 7, the sections are A Lv7, B Lv5, C Lv3.
		/// </summary>
		private void setDataGridViewMaterial(string key,int startLevel,int endLevel)
		{
			protectionData pd = getProtectionData(key);

			// 派生元と同じ防具名称が来たらこの先の処理を止める。
			// また、防具名称が空白なら無視。
			if (usedDerivationKeyList.Contains(key) || pd.name.Length == 0)
			{
				return;
			}
			// まとめて表示の場合
			if (this.radioButtonDerivAll.Checked && pd.derivation.Length != 0 && startLevel == 0)
			{
				// The source is counted only up to derivationLv, the level it is taken to before
				// the derivation.
				setDataGridViewMaterialSortedList(pd.derivation, startLevel, pd.derivationLv);
			}
			// 当該防具の情報を表示する
			setOneProtectionMaterial(key, startLevel, endLevel);
			// Recorded after the section is drawn, so a source that points back to this name stops
			// there.
			usedDerivationKeyList.Add(key);

			// 個別表示の場合
			if (this.radioButtonDerivNormal.Checked && pd.derivation.Length != 0 && startLevel == 0)
			{
				setDataGridViewMaterial(pd.derivation, startLevel, pd.derivationLv);
			}
		}
		/// <summary>
		/// Adds materials for the levels from startLevel up to level into the shared dictionary
		/// under slot 0. It also adds those levels' costs to dataGridViewMaterialTotalCost, then
		/// follows the source's own source while startLevel is 0. It draws no rows; the next
		/// setOneProtectionMaterial in merged mode displays what it gathered.
		/// </summary>
		private void setDataGridViewMaterialSortedList(string key, int startLevel, int level)
		{
			protectionData pd = getProtectionData(key);

			// 派生元と同じ防具名称が来たらこの先の処理を止める。
			// また、防具名称が空白なら無視。
			if (usedDerivationKeyList.Contains(key) || pd.name.Length == 0)
			{
				return;
			}
			int subTotalCost = 0;
			// ソート表示リスト追加
			for (int i = 0; i < protectionData.MAX_LEVEL; i++)
			{
				// With startLevel 0 the lower bound always holds, so levels 1 to level are taken;
				// with startLevel 3 and level 5, levels 3, 4 and 5 are taken.
				if (startLevel <= i + 1 && i + 1 <= level)
				{
					setMaterialList(pd.material[i].Trim(), 0, ref dataGridViewMaterialSortedList);
					subTotalCost += pd.cost[i];
				}
			}
			this.dataGridViewMaterialTotalCost += subTotalCost;
			usedDerivationKeyList.Add(key);

			// 再帰的に読む
			if (pd.derivation.Length != 0 && startLevel == 0)
			{
				setDataGridViewMaterialSortedList(pd.derivation, startLevel, pd.derivationLv);
			}
		}
		/// <summary>
		/// Appends one section: an optional blank separator, a header row with name, end level and
		/// total cost, optional derivation, slot and defense rows, then one row per material.
		/// optionStartLevel is the start combo index. It is lowered by one so that both the cost
		/// loop and the level check include the chosen start level.
		/// </summary>
		private void setOneProtectionMaterial(string key, int optionStartLevel, int level)
		{
			protectionData pd = getProtectionData(key);
			int listPosi = 0;
			string brackets1 = "(";
			string brackets2 = ")";
			int startLevel = optionStartLevel;
			// For example, start Lv3 (index 3) becomes 2, so levels with i >= 2, that is Lv3 and
			// up, count.
			if (startLevel != 0)
			{
				startLevel -= 1;
			}

			// 合計のカッコを表示しない場合
			if (this.defaultOption.total == defaultOptionData.TOTAL_OFF)
			{
				brackets1 = "";
				brackets2 = "";
			}

			if (this.dataGridViewMaterial.Rows.Count > 0)
			{
				// 強化分隔離用の行を追加
				listPosi = this.dataGridViewMaterial.Rows.Add();
				this.dataGridViewMaterial[0, listPosi].Value = " ";
			}
			// 防具名列に防具名称を設定
			listPosi = this.dataGridViewMaterial.Rows.Add();
			this.dataGridViewMaterial[0, listPosi].Value = pd.name + " Lv" + level;

			// 合計列に強化費用合計を設定
			int costTotal = 0;
			int elementMax = pd.costArraySize;
			// Caps the loop at the shorter of the end level and the cost array, so a level beyond
			// the data adds nothing.
			if (level < elementMax)
			{
				elementMax = level;
			}
			for(int i = 0; i < elementMax; i++){
				if (startLevel <= i)
				{
					costTotal += pd.cost[i];
				}
			}
			// Adds the cost carried from derivation sources or combined entries. For example, own
			// costs of 75,000 and 3,749 plus 20,000 carried show as '98,749z'.
			costTotal += this.dataGridViewMaterialTotalCost;
			this.dataGridViewMaterial[9, listPosi].Value = costTotal.ToString("#,##0") + "z";

			// スロットや防御力を反映させるかどうか？
			if (this.checkBoxSlotDef.Checked)
			{
				// 派生元リストを作る
				if (pd.derivation.Length != 0)
				{
					// スロット/防御行用の行を追加
					listPosi = this.dataGridViewMaterial.Rows.Add();
					this.dataGridViewMaterial[0, listPosi].Value = "派生：" + pd.derivation + " Lv" + pd.derivationLv.ToString() + " ";
					this.dataGridViewMaterial[0, listPosi].Style.Alignment = DataGridViewContentAlignment.TopRight;
				}
				//スロット行を追加
				listPosi = this.dataGridViewMaterial.Rows.Add();
				this.dataGridViewMaterial[0, listPosi].Value = "スロット ";
				this.dataGridViewMaterial[0, listPosi].Style.Alignment = DataGridViewContentAlignment.TopRight;
				// 1～7位のスロットを設定
				for (int i = 0; i < pd.slotArraySize; i++)
				{
					// Slot values, and defense values below, go from column 2 onwards, which are
					// the Lv1 to Lv7 columns.
					this.dataGridViewMaterial[i + 2, listPosi].Value = pd.getSlotStr(pd.slot[i]);
				}
				// 防御力行を追加
				listPosi = this.dataGridViewMaterial.Rows.Add();
				this.dataGridViewMaterial[0, listPosi].Value = "防御力 ";
				this.dataGridViewMaterial[0, listPosi].Style.Alignment = DataGridViewContentAlignment.TopRight;
				// 1～7位の防御力を設定
				for (int i = 0; i < pd.defenseArraySize; i++)
				{
					this.dataGridViewMaterial[i + 2, listPosi].Value = pd.defense[i].ToString();
				}
			}
			// 当該防具の強化素材情報を表示する
			SortedDictionary<string, string[]> materialSortedList;
			if(this.checkBoxItemBoxSort.Checked == true)
			{
				materialSortedList = new SortedDictionary<string, string[]>(new ItemBoxComparer(this.itemTable));
			}
			else
			{
				materialSortedList = new SortedDictionary<string, string[]>();
			}
			materialSortedList.Clear();
			if (this.radioButtonDerivAll.Checked == true)
			{
				// In merged mode the fresh dictionary above is replaced by the shared one, so this
				// entry's counts join those from its sources.
				materialSortedList = this.dataGridViewMaterialSortedList;
			}
			for (int i = 0; i < protectionData.MAX_LEVEL; i++)
			{
				// Lv選択
				if (startLevel < i + 1 && i + 1 <= level)
				{
					// Level i + 1 goes into array slot i + 1 and is shown in grid column i + 2,
					// the Lv column. Slot 0 holds merged source counts and appears in the
					// derivation column.
					setMaterialList(pd.material[i].Trim(), i + 1, ref materialSortedList);
				}
			}
			// データグリッドビューに表示
			foreach (KeyValuePair<string, string[]> kvp in materialSortedList)
			{
				listPosi = this.dataGridViewMaterial.Rows.Add();
				this.dataGridViewMaterial[0, listPosi].Value = "  " + kvp.Key;
				int columnTotalCost = 0;

				// Array slot i is written to grid column i + 1, so the eight slots fill columns 1
				// to 8.
				for (int i = 0; i < kvp.Value.Length; i++)
				{
					string materialNum = kvp.Value[i];
					try
					{
						if (materialNum != null && materialNum.Length != 0)
						{
							columnTotalCost += Convert.ToInt32(materialNum);
						}
					}
					catch (Exception e)
					{
					}
					// A '0' count, given to materials written without 'x', shows as '-' and adds
					// nothing to the row total.
					if (materialNum != null && materialNum == "0")
					{
						materialNum = "-";
					}
					this.dataGridViewMaterial[i + 1, listPosi].Value = materialNum;
				}
				// Rows whose counts add up to 0 leave the total cell empty; the brackets are
				// dropped when the config turns them off.
				if (columnTotalCost != 0)
				{
					this.dataGridViewMaterial[9, listPosi].Value = brackets1 + columnTotalCost.ToString() + brackets2;
				}
			}
			// Clears the default selection of the first row.
			this.dataGridViewMaterial.ClearSelection();
		}

		/// <summary>
		/// Parses one level's material text, made of space-separated 'NamexCount' tokens, into
		/// materialList. A token without exactly one 'x' keeps only the text before the first 'x'
		/// as the name, with count '0'; for example, 'Ax3 B' gives A with '3' and B with '0'.
		/// </summary>
		private void setMaterialList(string material, int level, 
			ref SortedDictionary<string, string[]> materialList)
		{
			if (material.Length == 0)
			{
				return;
			}
			string[] splitMaterial = material.Split(' ');
			for (int i = 0; i < splitMaterial.Length; i++)
			{
				string materialName = "";
				string materialNum = "0";
				string[] splitNum = splitMaterial[i].Split('x');
				if (splitNum.Length != 2)
				{
					materialName = splitNum[0];
				}
				else
				{
					materialName = splitNum[0];
					materialNum = splitNum[1];
				}
				if (materialList.ContainsKey(materialName))
				{
					// レベル0（派生のみの使用）はすべてのレベルの合計値
					if (level == 0)
					{
						// Level 0 adds to what is already stored, so a material needed at several
						// source levels accumulates: Ax2 then Ax3 gives '5'. A count that fails to
						// parse leaves the sum of the parts read before it.
						string[] levelNums = materialList[materialName];
						int intTotal = 0;
						try
						{
							if (materialNum != null && materialNum.Length != 0)
							{
								intTotal += Convert.ToInt32(materialNum);
							}
							if (levelNums[level] != null && levelNums[level].Length != 0)
							{
								intTotal += Convert.ToInt32(levelNums[level]);
							}
						}
						catch (Exception e)
						{
						}
						levelNums[level] = intTotal.ToString();
						materialList[materialName] = levelNums;
					}
					else
					{
						// Other levels overwrite that level's slot, since each level of an entry
						// is read once per section.
						string[] levelNums = materialList[materialName];
						levelNums[level] = materialNum;
						materialList[materialName] = levelNums;
					}
				}
				else
				{
					// Eight slots: slot 0 for merged sources and slots 1 to 7 for the levels.
					string[] levelNums = new string[8];
					levelNums[level] = materialNum;
					materialList.Add(materialName, levelNums);
				}
			}
		}
		/// <summary>
		/// Copies the grid as fixed-width text, measuring widths in Shift_JIS bytes so full-width
		/// characters count double. The name column is padded to 25 bytes and every other cell to
		/// 7. For example, the header '素材名' is 6 bytes and is followed by 19 spaces. Text at or
		/// above the width is appended as it is, so that row's later columns shift.
		/// </summary>
		private void setClipboardData(bool isClipBoardTotalOnly)
		{
			Encoding encodingWin = Encoding.GetEncoding("Shift_JIS");
			int byteCount = 0;
			string kara = "                         ";
			string kekka = "";
			int startColumn = 0;
			if (this.radioButtonDerivAll.Checked)
			{
				kekka = "素材名                   派生元 Lv1    Lv2    Lv3    Lv4    Lv5    Lv6    Lv7    合計\r\n";
				// startColumn 1 includes the derivation column, 2 skips it because it is hidden in
				// individual mode, and 9 keeps only the total.
				startColumn = 1;
			}
			else
			{
				kekka = "素材名                   Lv1    Lv2    Lv3    Lv4    Lv5    Lv6    Lv7    合計\r\n";
				startColumn = 2;
			}
			if (isClipBoardTotalOnly)
			{
				kekka = "素材名                   合計\r\n";
				startColumn = 9;
			}
			if (this.dataGridViewMaterial.Rows.Count > 0)
			{
				for (int i = 0; i < this.dataGridViewMaterial.Rows.Count; i++)
				{
					byteCount = 0;
					string setClipbord = (string)this.dataGridViewMaterial[0, i].Value;
					if (setClipbord != null)
					{
						byteCount = encodingWin.GetByteCount(setClipbord);
					}
					if (byteCount < 25)
					{
						// Slot and defense labels are right-aligned by padding before them,
						// matching their grid alignment; total-only output skips these rows.
						if (setClipbord != null &&
							(
								setClipbord.IndexOf("スロット") >= 0 ||
								setClipbord.IndexOf("防御力") >= 0
							)
							)
						{
							if (isClipBoardTotalOnly)
							{
								continue;
							}
							kekka += kara.Substring(0, 25 - byteCount);
							kekka += setClipbord;
						}
						else
						{
							kekka += setClipbord;
							kekka += kara.Substring(0, 25 - byteCount);
						}
					}
					else
					{
						kekka += setClipbord;
					}
					// Each remaining cell is padded to 7 bytes; an empty cell becomes 7 spaces.
					for (int j = startColumn; j < this.dataGridViewMaterial.ColumnCount; j++)
					{
						byteCount = 0;
						setClipbord = (string)this.dataGridViewMaterial[j, i].Value;
						if (setClipbord != null)
						{
							byteCount = encodingWin.GetByteCount(setClipbord);
						}
						if (byteCount < 7)
						{
							kekka += setClipbord;
							kekka += kara.Substring(0, 7 - byteCount);
						}
						else
						{
							kekka += setClipbord;
						}
					}
					kekka += "\r\n";
				}
			}
			// クリップボードにセットする
			Clipboard.SetDataObject(kekka, true);
		}
		/// <summary>
		/// Overwrites savelist.path with a Version header and one tab-separated line per grid row.
		/// Null cells are written as empty and trailing tabs are trimmed, so a row ending in empty
		/// cells is shorter. Returns false after showing the error when a SystemException occurs,
		/// and the writer is closed in either case.
		/// </summary>
		public bool updateSaveListFile(saveListData savelist,DataGridView dataGridView)
		{
			// 保存リストファイル書き出し
			bool retBool = true;
			StreamWriter file = null;
			try
			{
				file = new StreamWriter(savelist.path, false, Encoding.Default);
				// The embedded '\n' plus WriteLine's own line ending put an extra line break after
				// the header.
				file.WriteLine("Version=" + version + "\n");
				// 保存リスト
				for (int i = 0; i < dataGridView.Rows.Count; i++)
				{
					string saveLine = "";
					// 列
					for (int j = 0; j < dataGridView.Columns.Count; j++)
					{
						string columnData = "";
						if (dataGridView[j, i].Value != null)
						{
							columnData = dataGridView[j, i].Value.ToString();
						}
						saveLine = saveLine + columnData + "\t";
					}
					saveLine = saveLine.TrimEnd('\t');
					// ファイル出力
					file.WriteLine(saveLine);
				}
			}
			catch (SystemException e)
			{
				retBool = false;
				System.Windows.Forms.MessageBox.Show("以下のファイル書き込み中にエラーが発生しました。\n" + savelist.path + "\n" + e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
			}
			return (retBool);
		}
		/// <summary>
		/// Rewrites index.txt under saveListPath from saveListDataList, one tab-separated record
		/// per entry in key, last update, derivation, name, path, comment order. Entries with an
		/// empty key, such as the blank first entry, are not written.
		/// </summary>
		public bool updateSaveListIndexFile()
		{
			// 保存リストインデックスファイル書き出し
			bool retBool = true;
			string saveListIndexFilePath = saveListPath + "/index.txt";
			StreamWriter file = null;
			try
			{
				file = new StreamWriter(saveListIndexFilePath, false, Encoding.Default);
				file.WriteLine("Version=" + version + "\n");
				for (int i = 0; i < saveListDataList.Count; i++)
				{
					if (saveListDataList[i].key.Length != 0)
					{
						string saveLine = saveListDataList[i].key + "\t" +
							saveListDataList[i].lastUpdate + "\t" +
							saveListDataList[i].derivation + "\t" +
							saveListDataList[i].name + "\t" +
							saveListDataList[i].path + "\t" +
							saveListDataList[i].comment;

						file.WriteLine(saveLine);
					}
				}
			}
			catch (SystemException e)
			{
				retBool = false;
				System.Windows.Forms.MessageBox.Show("以下のファイル書き込み中にエラーが発生しました。\n" + saveListIndexFilePath + "\n" + e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
			}
			return (retBool);
		}
		/// <summary>
		/// Replaces the first entry with the same key or appends a new one, then rewrites the whole
		/// index file and returns that result.
		/// </summary>
		public bool updateSaveListIndex(saveListData savelist)
		{
			// 保存リストインデックスに新規レコード登録かどうか
			bool isRegistered = false;
			for (int i = 0; i < saveListDataList.Count; i++)
			{
				if (saveListDataList[i].key == savelist.key)
				{
					saveListDataList[i] = savelist;
					isRegistered = true;
					break;
				}
			}
			if (!isRegistered)
			{
				saveListDataList.Add(savelist);
			}
			return updateSaveListIndexFile();
		}
		/// <summary>
		/// Fills saveListDataList from index.txt, keeping only lines whose parsed key is not empty;
		/// a missing file leaves just the blank entry. A read error shows a message and keeps the
		/// entries read so far.
		/// </summary>
		public void readSaveListIndex()
		{
			string saveListIndexFilePath = saveListPath + "/index.txt";
			StreamReader file = null;
			try
			{
				// 最初に空白データを作っておく
				// 存在しない場合でも空白データを保存リストに登録してみる
				saveListDataList.Add(new saveListData());
				if (System.IO.File.Exists(saveListIndexFilePath))
				{
					// 保存リストインデックスを引く
					string line = "";
					file = new StreamReader(saveListIndexFilePath, System.Text.Encoding.Default);
					while ((line = file.ReadLine()) != null)
					{
						saveListData saveData = new saveListData(line);
						if (saveData.key.Length != 0)
						{
							saveListDataList.Add(saveData);
						}
					}
				}
			}
			catch (SystemException e)
			{
				System.Windows.Forms.MessageBox.Show("以下のファイル読み込み中にエラーが発生しました。\n" + saveListIndexFilePath + "\n" + e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if(file != null)
				{
					file.Close(); 
				}
			}
		}

		/// <summary>
		/// Adds the selected name with its current start and end combo indices unless the name is
		/// already listed. It then selects every item so the next display includes all of them.
		/// </summary>
		private void multiSelectAdd()
		{
			if (!listBoxMulti.Items.Contains(listBoxProtection.Text))
			{
				this.listBoxMulti.Items.Add(listBoxProtection.Text);
				this.multiStartLevel.Add(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex);
				this.multiEndLevel.Add(listBoxProtection.Text, this.comboBoxStrengthenedLevel.SelectedIndex);
				for (int i = 0; i < this.listBoxMulti.Items.Count; i++)
				{
					this.listBoxMulti.SetSelected(i, true);
				}
				this.buttonMultiDelete.Enabled = true;
				this.buttonMultiDisplay.Enabled = true;
				this.checkBoxMultiAll.Enabled = true;
			}
		}

		private void multiSelectDelete()
		{
			// Selected names are copied first because removing items from the list box changes
			// SelectedItems while it is being read.
			List<string> deleteItem = new List<string>();
			System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems;
			selectedItems = this.listBoxMulti.SelectedItems;
			
			for (int i = 0; i < selectedItems.Count; i++)
			{
				deleteItem.Add(selectedItems[i].ToString());
			}
			for (int i = 0; i < deleteItem.Count; i++)
			{
				string key = deleteItem[i];
				if (this.listBoxMulti.Items.Contains(key))
				{
					this.listBoxMulti.Items.Remove(key);
				}
				if (this.multiStartLevel.ContainsKey(key))
				{
					this.multiStartLevel.Remove(key);
				}
				if (this.multiEndLevel.ContainsKey(key))
				{
					this.multiEndLevel.Remove(key);
				}
			}
			// Disables the controls again once no entries are left.
			if (this.listBoxMulti.Items.Count == 0)
			{
				this.buttonMultiDelete.Enabled = false;
				this.buttonMultiDisplay.Enabled = false;
				this.checkBoxMultiAll.Enabled = false;
			}
		}
		/// <summary>
		/// isMultiDisplay is cleared before unchecking the combine box. That uncheck runs
		/// multiSelectCheckAll, which redraws the multi view, and the last two lines then replace
		/// it with the single selected entry.
		/// </summary>
		private void multiSelectClear()
		{
			this.isMultiDisplay = false;
			this.buttonMultiClear.Enabled = false;
			this.comboBoxStrengthenedStartLevel.Enabled = true;
			this.comboBoxStrengthenedLevel.Enabled = true;
			this.panel4.Enabled = true;
			this.listBoxProtection.Enabled = true;
			this.checkBoxMultiAll.Checked = false;
			this.radioButtonDerivNormal.Enabled = true;
			this.clearDataGridViewMaterial();
			this.setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
		}

		/// <summary>
		/// Locks the filters, list box and level combos so the grid stays tied to the stored
		/// per-entry levels; multiSelectClear undoes this.
		/// </summary>
		private void setMultiSelectMode()
		{
			this.isMultiDisplay = true;
			this.buttonMultiClear.Enabled = true;
			this.comboBoxStrengthenedStartLevel.Enabled = false;
			this.comboBoxStrengthenedLevel.Enabled = false;
			this.panel4.Enabled = false;
			this.listBoxProtection.Enabled = false;
		}
		/// <summary>
		/// Needs at least one selected entry in the multi list; otherwise it shows a notice and
		/// changes nothing.
		/// </summary>
		private void multiSelectDisplay()
		{
			if (this.listBoxMulti.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("何か選択してから表示ボタンを押してください。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			setMultiSelectMode();
			setDataGridViewMaterialForMulti();
		}
		/// <summary>
		/// When combining, every selected entry but the last is folded into the shared dictionary
		/// and carried cost, and the last is drawn with setDataGridViewMaterial, giving one section
		/// whose totals cover all of them. Otherwise each entry gets its own section, with the
		/// shared dictionary and carried cost reset between entries. usedDerivationKeyList is not
		/// reset, so a source shared by two entries is drawn once. Stored end indices get + 1 to
		/// become levels.
		/// </summary>
		private void setDataGridViewMaterialForMulti()
		{
			clearDataGridViewMaterial();
			System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems;
			selectedItems = this.listBoxMulti.SelectedItems;
			// すべてまとめる場合
			if (this.checkBoxMultiAll.Checked == true)
			{
				for (int i = 0; i < selectedItems.Count; i++)
				{
					string key = selectedItems[i].ToString();
					if (i < selectedItems.Count - 1)
					{
						setDataGridViewMaterialSortedList(key, this.multiStartLevel[key], this.multiEndLevel[key] + 1);
					}
					else
					{
						setDataGridViewMaterial(key, this.multiStartLevel[key], this.multiEndLevel[key] + 1);
					}
				}
			}
			else
			{
				for (int i = 0; i < selectedItems.Count; i++)
				{
					string key = selectedItems[i].ToString();
					this.dataGridViewMaterialSortedList.Clear();
					this.dataGridViewMaterialTotalCost = 0;
					setDataGridViewMaterial(key, this.multiStartLevel[key], this.multiEndLevel[key] + 1);
				}
			}
		}
		/// <summary>
		/// Combining depends on the shared dictionary, so checking the box forces merged derivation
		/// mode and disables individual mode. Setting radioButtonDerivAll fires its own redraw
		/// before setMultiSelectMode runs. Unchecking re-enables individual mode but stays in the
		/// multi view.
		/// </summary>
		private void multiSelectCheckAll()
		{
			if (this.checkBoxMultiAll.Checked)
			{
				this.radioButtonDerivAll.Checked = true;
				this.radioButtonDerivNormal.Enabled = false;
				this.setMultiSelectMode();
			}
			else
			{
				this.radioButtonDerivNormal.Enabled = true;
			}
			setDataGridViewMaterialForMulti();
		}
		#region 設定
		/// <summary>
		/// Order matters here. The part dictionaries must be loaded before setDefault, whose
		/// control changes call rePaint. clearProtectionDetail then wipes the designer's sample
		/// label texts before the first list build selects an entry.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			this.Text = "MHFPM " + this.version;
			loadMasterData();
			readSaveListIndex();
			setDefault();
			clearProtectionDetail();
			rePaint();
		}
		/// <summary>
		/// A radio button switch raises CheckedChanged on both the cleared and the newly checked
		/// button, so rePaint runs twice per switch; the same holds for the other radio handlers.
		/// </summary>
		private void radioButtonMale_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonFemale_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonBlade_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonGunner_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonPartsHead_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonPartsBody_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonPartsArm_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonPartsWaist_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void radioButtonPartsLeg_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void comboBoxRare_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		/// <summary>
		/// When the box held text, clearing it also raises textBoxName_TextChanged, so the list is
		/// rebuilt twice.
		/// </summary>
		private void buttonNameRelease_Click(object sender, System.EventArgs e)
		{
			this.textBoxName.Text = "";
			rePaint();
		}
		/// <summary>
		/// Refreshes the details and rebuilds the grid from the chosen start index and end level
		/// (combo index + 1).
		/// </summary>
		private void listBoxProtection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			clearProtectionDetail();
			setProtectionDetail(listBoxProtection.Text);
			clearDataGridViewMaterial();
			setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
		}
		/// <summary>
		/// Only the grid depends on the levels, so the detail labels are left as they are.
		/// </summary>
		private void comboBoxStrengthenedLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			clearDataGridViewMaterial();
			setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
		}
		/// <summary>
		/// Display options redraw whichever view is active: the multi selection or the single
		/// entry.
		/// </summary>
		private void checkBoxSlotDef_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.isMultiDisplay)
			{
				setDataGridViewMaterialForMulti();
			}
			else
			{
				clearDataGridViewMaterial();
				setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
			}
		}
		private void comboBoxSlot_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		private void checkBoxCreateEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			rePaint();
		}
		/// <summary>
		/// Full copy, including the level columns.
		/// </summary>
		private void buttonClipboardCopy_Click(object sender, System.EventArgs e)
		{
			setClipboardData(false);
		}
		private void ToolStripMenuItemEditClipboardCopy_Click(object sender, System.EventArgs e)
		{
			setClipboardData(false);
		}
		private void ToolStripMenuItemFileQuit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void ToolStripMenuItemHelpVersion_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("MHFPM（防具素材表示ツール）\n\nv" + this.version, "バージョン情報");
		}
		private void buttonTest_Click(object sender, System.EventArgs e)
		{
			runDisplayTest();
		}
		/// <summary>
		/// Only clears the flag; runDisplayTest stops when it next checks it.
		/// </summary>
		private void buttonTestStop_Click(object sender, System.EventArgs e)
		{
			this.isTestAvailable = false;
		}
		private void radioButtonDerivNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.isMultiDisplay)
			{
				setDataGridViewMaterialForMulti();
			}
			else
			{
				clearDataGridViewMaterial();
				setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
			}
		}
		private void radioButtonDerivAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.isMultiDisplay)
			{
				setDataGridViewMaterialForMulti();
			}
			else
			{
				clearDataGridViewMaterial();
				setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
			}
		}
		/// <summary>
		/// Copies the name and total columns only.
		/// </summary>
		private void ToolStripMenuItemEditClipboardCopy2_Click(object sender, System.EventArgs e)
		{
			setClipboardData(true);
		}
		private void comboBoxStrengthenedStartLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			clearDataGridViewMaterial();
			setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
		}
		private void buttonTotalOnly_Click(object sender, System.EventArgs e)
		{
			setClipboardData(true);
		}
		/// <summary>
		/// Minimises this form and opens MaterialEditForm modally with isNew true; the File menu's
		/// open item does the same with isNew false.
		/// </summary>
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
			MaterialEditForm materialEditForm = new MaterialEditForm();
			materialEditForm.parent = this;
			materialEditForm.isNew = true;
			materialEditForm.ShowInTaskbar = false;
			materialEditForm.ShowDialog(this);
		}
		private void ToolStripMenuItemFileOpen_Click(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
			MaterialEditForm materialEditForm = new MaterialEditForm();
			materialEditForm.parent = this;
			materialEditForm.isNew = false;
			materialEditForm.ShowInTaskbar = false;
			materialEditForm.ShowDialog(this);
		}
		/// <summary>
		/// Opens the save list editor modally, with this form as its parent.
		/// </summary>
		private void ToolStripMenuItemFileSaveListEdit_Click(object sender, System.EventArgs e)
		{
			SaveListEditForm saveListEditForm = new SaveListEditForm();
			saveListEditForm.parent = this;
			saveListEditForm.ShowDialog(this);
		}

		/// <summary>
		/// Removes the focus rectangle from each row's painted parts.
		/// </summary>
		private void dataGridViewMaterial_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			e.PaintParts &= ~DataGridViewPaintParts.Focus;
		}
		private void buttonMultiAdd_Click(object sender, EventArgs e)
		{
			multiSelectAdd();
		}

		private void buttonMultiDelete_Click(object sender, EventArgs e)
		{
			multiSelectDelete();
		}

		private void buttonMultiDisplay_Click(object sender, EventArgs e)
		{
			multiSelectDisplay();
		}

		private void buttonMultiClear_Click(object sender, EventArgs e)
		{
			multiSelectClear();
		}

		private void checkBoxMultiAll_CheckedChanged(object sender, EventArgs e)
		{
			multiSelectCheckAll();
		}

		private void comboBoxSort_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.rePaint();
		}

		/// <summary>
		/// Box order changes the comparer chosen in clearDataGridViewMaterial and
		/// setOneProtectionMaterial, so the active view is rebuilt.
		/// </summary>
		private void checkBoxItemBoxSort_CheckedChanged(object sender, EventArgs e)
		{
			if (this.isMultiDisplay)
			{
				setDataGridViewMaterialForMulti();
			}
			else
			{
				clearDataGridViewMaterial();
				setDataGridViewMaterial(listBoxProtection.Text, this.comboBoxStrengthenedStartLevel.SelectedIndex, this.comboBoxStrengthenedLevel.SelectedIndex + 1);
			}
		}
		#endregion
	}
}
