/*
 * Sets up the main window: it declares its controls and shared state, builds the layout, loads
 * English display text and measures free space on a path's drive. Construction runs in a fixed
 * order. InitializeComponent creates every control, places it, puts the tray icon and both timers
 * into the components container, and wires control events to the form's handlers. After that, the
 * constructor rescales the layout once and re-sizes the panels. The state fields are shared
 * between handlers; sharedData, for example, is filled by LangLocal and read by GetText. Dispose
 * releases the tray icon by hand before the container.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Security.Principal;
using Microsoft.Win32; 

namespace pspVideo9
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Owns trayIcon, queueTimer and copyTimer, which InitializeComponent creates with it;
		/// Dispose releases it after disposing trayIcon directly.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox logBox;
		private System.Windows.Forms.TabControl mainTabs;
		private System.Windows.Forms.TabPage settingsTab;
		/// <summary>
		/// Drop-down list, so its value can only be "SP" or "AVC", or nothing while no index is
		/// selected.
		/// </summary>
		private System.Windows.Forms.ComboBox copyFolderCombo;
		private System.Windows.Forms.Label copyFolderLabel;
		private System.Windows.Forms.Label languageLabel;
		private System.Windows.Forms.ComboBox languageBox;
		private System.Windows.Forms.Button autoFindButton;
		private System.Windows.Forms.GroupBox castingGroup;
		private System.Windows.Forms.Label pspNotFoundHintLabel;
		private System.Windows.Forms.Button castingBrowseButton;
		private System.Windows.Forms.TextBox pspPathBox;
		private System.Windows.Forms.Label castingDirLabel;
		private System.Windows.Forms.Label pspNotFoundLabel;
		private System.Windows.Forms.Button autoCopyRemoveButton;
		private System.Windows.Forms.Label copyQueueLabel;
		private System.Windows.Forms.ListBox pendingCopyList;
		private System.Windows.Forms.Label autoCopyMinutesLabel;
		private System.Windows.Forms.TextBox autoCopyFolderBox;
		private System.Windows.Forms.Label autoCopyIntervalLabel;
		private System.Windows.Forms.Label autoQueueMinutesLabel;
		private System.Windows.Forms.TextBox minutesOldBox;
		private System.Windows.Forms.Label autoQueueIntervalLabel;
		private System.Windows.Forms.Button autoQueueBrowseButton;
		private System.Windows.Forms.TextBox autoQueueFolderBox;
		private System.Windows.Forms.Label autoQueueFolderLabel;
		private System.Windows.Forms.CheckBox autoCopyCheck;
		private System.Windows.Forms.CheckBox autoQueueCheck;
		private System.Windows.Forms.CheckBox startupCheck;
		private System.Windows.Forms.Label startupLabel;
		/// <summary>
		/// Takes at most five characters; the layout starts it at "10001".
		/// </summary>
		private System.Windows.Forms.TextBox videoNumberBox;
		private System.Windows.Forms.Label videoNumberLabel;
		private System.Windows.Forms.ComboBox transcodeProfileCombo;
		private System.Windows.Forms.Label defaultProfileLabel;
		private System.Windows.Forms.Button saveSettingsButton;
		/// <summary>
		/// DropDown style: the user may pick one of the 26 entries, A: through Z:, each with the
		/// same folder below it, or type any other path.
		/// </summary>
		private System.Windows.Forms.ComboBox pspDriveCombo;
		private System.Windows.Forms.Label pspDriveLabel;
		private System.Windows.Forms.Button outputBrowseButton;
		private System.Windows.Forms.TextBox sourcePathBox;
		private System.Windows.Forms.Label outputLabel;
		private System.Windows.Forms.TabPage profilesTab;
		private System.Windows.Forms.Button applyProfileButton;
		private System.Windows.Forms.Button removeProfileButton;
		private System.Windows.Forms.Button newProfileButton;
		private System.Windows.Forms.Label profilesLabel;
		private System.Windows.Forms.ComboBox profileList;
		private System.Windows.Forms.Label profileNameLabel;
		private System.Windows.Forms.TextBox profileNameBox;
		private System.Windows.Forms.GroupBox audioSettingsGroup;
		private System.Windows.Forms.Label sampleRateLabel;
		private System.Windows.Forms.ComboBox sampleRateBox;
		/// <summary>
		/// Starts at 5 on the TrackBar's default 0 to 10 scale, while volumeBox beside it starts at
		/// "100%"; each Scroll goes to OnVolumeScroll.
		/// </summary>
		private System.Windows.Forms.TrackBar volumeTrack;
		private System.Windows.Forms.Label channelsLabel;
		private System.Windows.Forms.ComboBox channelsCombo;
		private System.Windows.Forms.TextBox volumeBox;
		private System.Windows.Forms.ComboBox profileAudioBitrateBox;
		private System.Windows.Forms.Label volumeLabel;
		private System.Windows.Forms.Label audioBitrateLabel;
		private System.Windows.Forms.GroupBox videoSettingsGroup;
		private System.Windows.Forms.Label videoBitrateLabel;
		private System.Windows.Forms.ComboBox modeCombo;
		private System.Windows.Forms.Label modeLabel;
		private System.Windows.Forms.Label avsScriptLabel;
		private System.Windows.Forms.Button avsBrowseButton;
		private System.Windows.Forms.TextBox avisynthPathBox;
		private System.Windows.Forms.GroupBox cropGroup;
		/// <summary>
		/// The four crop boxes step by 2 from 0 up to 1000 and sit in cropGroup, which starts
		/// disabled; cropCheck's CheckedChanged goes to OnCropToggle.
		/// </summary>
		private System.Windows.Forms.NumericUpDown cropBottomBox;
		private System.Windows.Forms.NumericUpDown cropRightBox;
		private System.Windows.Forms.NumericUpDown cropTopBox;
		private System.Windows.Forms.NumericUpDown cropLeftBox;
		private System.Windows.Forms.CheckBox cropCheck;
		private System.Windows.Forms.TextBox extraArgsBox;
		private System.Windows.Forms.Label ffmpegFlagsLabel;
		private System.Windows.Forms.Label passesLabel;
		private System.Windows.Forms.ComboBox fpsBox;
		private System.Windows.Forms.ComboBox resolutionBox;
		private System.Windows.Forms.Label framerateLabel;
		private System.Windows.Forms.ComboBox passesCombo;
		private System.Windows.Forms.Label profileResolutionLabel;
		private System.Windows.Forms.Label minRateLabel;
		/// <summary>
		/// minRateBox and maxRateBox accept up to four characters each and start at "0".
		/// </summary>
		private System.Windows.Forms.TextBox minRateBox;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.TextBox maxRateBox;
		private System.Windows.Forms.ComboBox videoBitrateCombo;
		private System.Windows.Forms.TabPage pickerTab;
		private System.Windows.Forms.GroupBox profileAboutGroup;
		private System.Windows.Forms.GroupBox audioOptionsGroup;
		private System.Windows.Forms.Label customAudioLabel;
		private System.Windows.Forms.Label customVideoLabel;
		private System.Windows.Forms.ComboBox audioBitrateBox;
		private System.Windows.Forms.ComboBox customVideoBitrateCombo;
		private System.Windows.Forms.Button calculateButton;
		private System.Windows.Forms.Label audioQualityLabel;
		private System.Windows.Forms.Label videoQualityLabel;
		private System.Windows.Forms.Label audioQualityCaption;
		private System.Windows.Forms.Label videoQualityCaption;
		private System.Windows.Forms.Label resolutionCaption;
		private System.Windows.Forms.Label resolutionLabel;
		private System.Windows.Forms.GroupBox videoOptionsGroup;
		private System.Windows.Forms.Label size2HourLabel;
		private System.Windows.Forms.Label size1HourLabel;
		private System.Windows.Forms.Label size43Label;
		private System.Windows.Forms.Label size30Label;
		private System.Windows.Forms.Label size23Label;
		private System.Windows.Forms.Label totalSizeLabel;
		private System.Windows.Forms.Label secondsLabel;
		/// <summary>
		/// With MaxLength 2, 2 and 3, the seconds and minutes boxes accept up to 99 and the hours
		/// box up to 999; all three start at "0".
		/// </summary>
		private System.Windows.Forms.TextBox secondsBox;
		private System.Windows.Forms.Label minutesLabel;
		private System.Windows.Forms.TextBox minutesBox;
		private System.Windows.Forms.Label hoursLabel;
		private System.Windows.Forms.TextBox hoursBox;
		private System.Windows.Forms.Label videoLengthLabel;
		private System.Windows.Forms.Label estimateNoteLabel;
		private System.Windows.Forms.Button savePickerButton;
		private System.Windows.Forms.ComboBox profileSelector;
		private System.Windows.Forms.Label pickerProfileLabel;
		private System.Windows.Forms.TabPage logTab;
		private System.Windows.Forms.Button clearLogButton;
		private System.Windows.Forms.CheckBox verboseLogCheck;
		/// <summary>
		/// AllowDrop is set. This list wires MouseDown, MouseMove, DragEnter, DragDrop and
		/// SelectedIndexChanged, the same five events destFileList wires to its own handlers.
		/// </summary>
		private System.Windows.Forms.ListView myComputerList;
		private System.Windows.Forms.ColumnHeader pcFileColumn;
		private System.Windows.Forms.ColumnHeader pcSizeColumn;
		private System.Windows.Forms.ColumnHeader pcTitleColumn;
		private System.Windows.Forms.ColumnHeader pcDateColumn;
		private System.Windows.Forms.Button copyToPspButton;
		private System.Windows.Forms.GroupBox currentJobGroup;
		private System.Windows.Forms.Label bitrateLabel;
		private System.Windows.Forms.Button abortButton;
		private System.Windows.Forms.Label locationLabel;
		private System.Windows.Forms.Label sizeLabel;
		private System.Windows.Forms.Label timeLabel;
		private System.Windows.Forms.Label frameLabel;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.ListView queueList;
		private System.Windows.Forms.ColumnHeader queueFileColumn;
		private System.Windows.Forms.ColumnHeader queueTitleColumn;
		private System.Windows.Forms.ColumnHeader queueProfileColumn;
		private System.Windows.Forms.Button convertNewButton;
		private System.Windows.Forms.Button removeQueueButton;
		/// <summary>
		/// Starts disabled, as does removeQueueButton; queueList's selection changes go to
		/// OnQueueSelectionChanged.
		/// </summary>
		private System.Windows.Forms.GroupBox editJobGroup;
		/// <summary>
		/// Kept hidden, and the layout gives it no text.
		/// </summary>
		private System.Windows.Forms.Label jobFileNameLabel;
		private System.Windows.Forms.Label jobTitleLabel;
		private System.Windows.Forms.TextBox jobTitleBox;
		private System.Windows.Forms.Button applyJobButton;
		private System.Windows.Forms.Label jobProfileLabel;
		private System.Windows.Forms.ComboBox pspProfileCombo;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.PictureBox aboutPicture;
		private System.Windows.Forms.PictureBox setupPicture;
		private System.Windows.Forms.PictureBox copyPicture;
		private System.Windows.Forms.PictureBox convertPicture;
		private System.Windows.Forms.PictureBox logoPicture;
		/// <summary>
		/// convertPanel, setupPanel, copyPanel and aboutPanel all sit at (0, 60), 792 by 470, below
		/// the 60-pixel header. convertPanel is added to the form's Controls first, so it starts in
		/// front of the others.
		/// </summary>
		private System.Windows.Forms.Panel convertPanel;
		private System.Windows.Forms.GroupBox queueGroup;
		private System.Windows.Forms.Button newJobButton;
		private System.Windows.Forms.Panel setupPanel;
		private System.Windows.Forms.Panel copyPanel;
		private System.Windows.Forms.TabControl copyTabs;
		private System.Windows.Forms.TabPage copyMainTab;
		private System.Windows.Forms.Button playButton;
		private System.Windows.Forms.Button copyToPcButton;
		private System.Windows.Forms.GroupBox memoryStickGroup;
		private System.Windows.Forms.Label pieColor3Label;
		private System.Windows.Forms.Label pieColor2Label;
		private System.Windows.Forms.Label pieColor1Label;
		private System.Windows.Forms.Label otherFilesLabel;
		private System.Windows.Forms.Label movieFilesLabel;
		private System.Windows.Forms.Label totalSpaceLabel;
		private System.Windows.Forms.Label freeSpaceLabel;
		private System.Drawing.PieChart.PieChartControl pieChart;
		private System.Windows.Forms.Button moveToPcButton;
		private System.Windows.Forms.Button moveToPspButton;
		private System.Windows.Forms.Button deleteVideoButton;
		private System.Windows.Forms.TabPage fileInfoTab;
		private System.Windows.Forms.GroupBox filePropertiesGroup;
		private System.Windows.Forms.DateTimePicker dateTakenPicker;
		private System.Windows.Forms.DateTimePicker dateAddedPicker;
		private System.Windows.Forms.Label runningTimeLabel;
		private System.Windows.Forms.Label fileInfoLabel;
		private System.Windows.Forms.Button applyPropertiesButton;
		private System.Windows.Forms.TextBox fileNameBox;
		private System.Windows.Forms.TextBox fileTitleBox;
		private System.Windows.Forms.Label propTitleLabel;
		private System.Windows.Forms.Label propFileLabel;
		private System.Windows.Forms.Label propDateLabel;
		private System.Windows.Forms.Button thumbnailFromFileButton;
		private System.Windows.Forms.Button thumbnailFromVideoButton;
		private System.Windows.Forms.PictureBox thumbnailBox;
		private System.Windows.Forms.Panel pspCopyPanel;
		private System.Windows.Forms.ComboBox destFolderTypeBox;
		private System.Windows.Forms.PictureBox pspPicture;
		private System.Windows.Forms.Label myPspLabel;
		private System.Windows.Forms.Label destPathLabel;
		private System.Windows.Forms.Button refreshPspButton;
		private System.Windows.Forms.ListView destFileList;
		private System.Windows.Forms.ColumnHeader pspFileColumn;
		private System.Windows.Forms.ColumnHeader pspSizeColumn;
		private System.Windows.Forms.ColumnHeader pspTitleColumn;
		private System.Windows.Forms.ColumnHeader pspDateColumn;
		private System.Windows.Forms.Panel pcCopyPanel;
		private System.Windows.Forms.ComboBox sourceFolderTypeBox;
		private System.Windows.Forms.PictureBox pcPicture;
		private System.Windows.Forms.Label myComputerPath;
		private System.Windows.Forms.Label myComputerLabel;
		private System.Windows.Forms.Button refreshPcButton;
		private System.Windows.Forms.Panel aboutPanel;
		private System.Windows.Forms.GroupBox aboutGroup;
		private System.Windows.Forms.Label trademarkLabel;
		private System.Windows.Forms.Label copyrightLabel;
		private System.Windows.Forms.Label creditsLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label aboutIntroLabel;
		private System.Windows.Forms.GroupBox donateGroup;
		private System.Windows.Forms.LinkLabel donateLink;
		private System.Windows.Forms.Label donateLabel;
		private System.Windows.Forms.PictureBox castingPicture;
		/// <summary>
		/// Created into components, yet Dispose disposes it by hand first; its context menu is
		/// trayMenu, whose two items are wired to TrayMenuShowClick and ExitMenuClick.
		/// </summary>
		private System.Windows.Forms.NotifyIcon trayIcon;
		private System.Windows.Forms.ContextMenu trayMenu;
		private System.Windows.Forms.MenuItem openMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		/// <summary>
		/// queueTimer and copyTimer are both created into components and disposed with it.
		/// </summary>
		private System.Windows.Forms.Timer queueTimer;
		private System.Windows.Forms.Timer copyTimer;

		// State the handler parts share.
		private Settings settings;
		/// <summary>
		/// Maps text keys to display strings; LangLocal writes into it and GetText reads it, so it
		/// has to exist before either runs.
		/// </summary>
		private Hashtable sharedData;
		private ProfileList ProfileStore;
		private TwoDList avsList;
		private int queueMode;
		private bool queuedAnything;
		/// <summary>
		/// The one state field given a value where it is declared; the others start out null, zero
		/// or false.
		/// </summary>
		private ArrayList autoQueuedFiles = new ArrayList();
		private int shownPanel;
		private TranscodeJob Encoder;
		private FfmpegJob currentJob;
		private System.Windows.Forms.Timer minimizeTimer;
		/// <summary>
		/// False unless the int constructor sets it.
		/// </summary>
		private bool hideToTrayOnClose;
		private bool sourceDragArmed;
		private bool destDragArmed;

		/// <summary>
		/// InitializeComponent has to run first, because the scaling call and the direct
		/// OnFormResize call below work on the controls it creates.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			// Mono scales the layout to the host's font when the window loads, after its tab
			// controls have already moved their right-anchored controls for the new width, so
			// those land out of the window: scaled here, before there are handles. The Resize
			// handler sized the copy panels before they were scaled: it sizes them again.
			ApplyAutoScaling();
			// Turns off the form's own font scaling, so loading the window does not scale the
			// already scaled layout a second time.
			AutoScale = false;
			OnFormResize(this, EventArgs.Empty);
		}

		/// <summary>
		/// The startup entry's start (-t): the same window, sent to the tray once it has loaded.
		/// </summary>
		public MainForm(int startHidden) : this()
		{
			// Runs only after this() has finished, so the layout, the scaling and the first resize
			// all happen while the flag is still false.
			hideToTrayOnClose = true;
		}

		protected override void Dispose(bool disposing)
		{
			// With disposing false, as on the finalizer path, managed controls are left alone and
			// only the base class runs.
			if (disposing && components != null)
			{
				// Mono's NotifyIcon does not join the container it is given; left to its finalizer,
				// it is taken down after the message loop has ended, which crashes or hangs the exit.
				trayIcon.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The text stored under key in sharedData, in the chosen language.
		/// </summary>
		private string GetText(string key)
		{
			// Hashtable returns null for a key it lacks, so a missing key gives null rather than
			// an exception; the cast fails only when a stored value is not a string.
			return (string)sharedData[key];
		}

		/// <summary>
		/// English: fills sharedData with every entry of lang/en-US.xml.
		/// </summary>
		private void LangLocal()
		{
			// The folder is the start-up folder plus "\\lang", joined with a backslash rather than
			// Path.Combine.
			TwoDList english = TwoDList.Load(Application.StartupPath + "\\lang", "en-US.xml");
			foreach (TwoDEntry entry in english.entries)
			{
				// Assigning through the indexer adds or overwrites. A key repeated in the file
				// keeps its last text, and keys already in sharedData are replaced rather than
				// duplicated.
				sharedData[entry.getName()] = entry.GetText();
			}
		}

		/// <summary>
		/// The free, total and total free bytes of the drive (mounted file system) the path lies on.
		/// </summary>
		private bool GetDiskFreeSpaceEx(string drive, out ulong freeBytes, out ulong totalBytes, out ulong totalFreeBytes)
		{
			// GetFullPath resolves a relative path against the current directory. Adding exactly
			// one trailing slash stops "/media/ab" from matching a root of "/media/a/".
			string path = Path.GetFullPath(drive).TrimEnd('/') + "/";
			DriveInfo found = null;
			// Keeps the mounted root that is the longest prefix of the path. For
			// "/media/card/video/", root "/" matches first, then "/media/card/" with length 12
			// beats 0 + 1, so the card's drive wins.
			foreach (DriveInfo info in DriveInfo.GetDrives())
			{
				string root = info.RootDirectory.FullName.TrimEnd('/') + "/";
				if (path.StartsWith(root) && (found == null || root.Length > found.RootDirectory.FullName.TrimEnd('/').Length + 1))
				{
					found = info;
				}
			}
			// The DriveInfo values are longs cast to ulong. AvailableFreeSpace is what the current
			// user may use, while TotalFreeSpace counts every free byte.
			freeBytes = (ulong)found.AvailableFreeSpace;
			totalBytes = (ulong)found.TotalSize;
			totalFreeBytes = (ulong)found.TotalFreeSpace;
			return true;
		}

		/// <summary>
		/// Designer layout.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			logBox = new System.Windows.Forms.RichTextBox();
			mainTabs = new System.Windows.Forms.TabControl();
			settingsTab = new System.Windows.Forms.TabPage();
			copyFolderCombo = new System.Windows.Forms.ComboBox();
			copyFolderLabel = new System.Windows.Forms.Label();
			languageLabel = new System.Windows.Forms.Label();
			languageBox = new System.Windows.Forms.ComboBox();
			autoFindButton = new System.Windows.Forms.Button();
			castingGroup = new System.Windows.Forms.GroupBox();
			pspNotFoundHintLabel = new System.Windows.Forms.Label();
			castingBrowseButton = new System.Windows.Forms.Button();
			pspPathBox = new System.Windows.Forms.TextBox();
			castingDirLabel = new System.Windows.Forms.Label();
			pspNotFoundLabel = new System.Windows.Forms.Label();
			autoCopyRemoveButton = new System.Windows.Forms.Button();
			copyQueueLabel = new System.Windows.Forms.Label();
			pendingCopyList = new System.Windows.Forms.ListBox();
			autoCopyMinutesLabel = new System.Windows.Forms.Label();
			autoCopyFolderBox = new System.Windows.Forms.TextBox();
			autoCopyIntervalLabel = new System.Windows.Forms.Label();
			autoQueueMinutesLabel = new System.Windows.Forms.Label();
			minutesOldBox = new System.Windows.Forms.TextBox();
			autoQueueIntervalLabel = new System.Windows.Forms.Label();
			autoQueueBrowseButton = new System.Windows.Forms.Button();
			autoQueueFolderBox = new System.Windows.Forms.TextBox();
			autoQueueFolderLabel = new System.Windows.Forms.Label();
			autoCopyCheck = new System.Windows.Forms.CheckBox();
			autoQueueCheck = new System.Windows.Forms.CheckBox();
			startupCheck = new System.Windows.Forms.CheckBox();
			startupLabel = new System.Windows.Forms.Label();
			videoNumberBox = new System.Windows.Forms.TextBox();
			videoNumberLabel = new System.Windows.Forms.Label();
			transcodeProfileCombo = new System.Windows.Forms.ComboBox();
			defaultProfileLabel = new System.Windows.Forms.Label();
			saveSettingsButton = new System.Windows.Forms.Button();
			pspDriveCombo = new System.Windows.Forms.ComboBox();
			pspDriveLabel = new System.Windows.Forms.Label();
			outputBrowseButton = new System.Windows.Forms.Button();
			sourcePathBox = new System.Windows.Forms.TextBox();
			outputLabel = new System.Windows.Forms.Label();
			profilesTab = new System.Windows.Forms.TabPage();
			applyProfileButton = new System.Windows.Forms.Button();
			removeProfileButton = new System.Windows.Forms.Button();
			newProfileButton = new System.Windows.Forms.Button();
			profilesLabel = new System.Windows.Forms.Label();
			profileList = new System.Windows.Forms.ComboBox();
			profileNameLabel = new System.Windows.Forms.Label();
			profileNameBox = new System.Windows.Forms.TextBox();
			audioSettingsGroup = new System.Windows.Forms.GroupBox();
			sampleRateLabel = new System.Windows.Forms.Label();
			sampleRateBox = new System.Windows.Forms.ComboBox();
			volumeTrack = new System.Windows.Forms.TrackBar();
			channelsLabel = new System.Windows.Forms.Label();
			channelsCombo = new System.Windows.Forms.ComboBox();
			volumeBox = new System.Windows.Forms.TextBox();
			profileAudioBitrateBox = new System.Windows.Forms.ComboBox();
			volumeLabel = new System.Windows.Forms.Label();
			audioBitrateLabel = new System.Windows.Forms.Label();
			videoSettingsGroup = new System.Windows.Forms.GroupBox();
			videoBitrateLabel = new System.Windows.Forms.Label();
			modeCombo = new System.Windows.Forms.ComboBox();
			modeLabel = new System.Windows.Forms.Label();
			avsScriptLabel = new System.Windows.Forms.Label();
			avsBrowseButton = new System.Windows.Forms.Button();
			avisynthPathBox = new System.Windows.Forms.TextBox();
			cropGroup = new System.Windows.Forms.GroupBox();
			cropBottomBox = new System.Windows.Forms.NumericUpDown();
			cropRightBox = new System.Windows.Forms.NumericUpDown();
			cropTopBox = new System.Windows.Forms.NumericUpDown();
			cropLeftBox = new System.Windows.Forms.NumericUpDown();
			cropCheck = new System.Windows.Forms.CheckBox();
			extraArgsBox = new System.Windows.Forms.TextBox();
			ffmpegFlagsLabel = new System.Windows.Forms.Label();
			passesLabel = new System.Windows.Forms.Label();
			fpsBox = new System.Windows.Forms.ComboBox();
			resolutionBox = new System.Windows.Forms.ComboBox();
			framerateLabel = new System.Windows.Forms.Label();
			passesCombo = new System.Windows.Forms.ComboBox();
			profileResolutionLabel = new System.Windows.Forms.Label();
			minRateLabel = new System.Windows.Forms.Label();
			minRateBox = new System.Windows.Forms.TextBox();
			infoLabel = new System.Windows.Forms.Label();
			maxRateBox = new System.Windows.Forms.TextBox();
			videoBitrateCombo = new System.Windows.Forms.ComboBox();
			pickerTab = new System.Windows.Forms.TabPage();
			profileAboutGroup = new System.Windows.Forms.GroupBox();
			audioOptionsGroup = new System.Windows.Forms.GroupBox();
			customAudioLabel = new System.Windows.Forms.Label();
			customVideoLabel = new System.Windows.Forms.Label();
			audioBitrateBox = new System.Windows.Forms.ComboBox();
			customVideoBitrateCombo = new System.Windows.Forms.ComboBox();
			calculateButton = new System.Windows.Forms.Button();
			audioQualityLabel = new System.Windows.Forms.Label();
			videoQualityLabel = new System.Windows.Forms.Label();
			audioQualityCaption = new System.Windows.Forms.Label();
			videoQualityCaption = new System.Windows.Forms.Label();
			resolutionCaption = new System.Windows.Forms.Label();
			resolutionLabel = new System.Windows.Forms.Label();
			videoOptionsGroup = new System.Windows.Forms.GroupBox();
			size2HourLabel = new System.Windows.Forms.Label();
			size1HourLabel = new System.Windows.Forms.Label();
			size43Label = new System.Windows.Forms.Label();
			size30Label = new System.Windows.Forms.Label();
			size23Label = new System.Windows.Forms.Label();
			totalSizeLabel = new System.Windows.Forms.Label();
			secondsLabel = new System.Windows.Forms.Label();
			secondsBox = new System.Windows.Forms.TextBox();
			minutesLabel = new System.Windows.Forms.Label();
			minutesBox = new System.Windows.Forms.TextBox();
			hoursLabel = new System.Windows.Forms.Label();
			hoursBox = new System.Windows.Forms.TextBox();
			videoLengthLabel = new System.Windows.Forms.Label();
			estimateNoteLabel = new System.Windows.Forms.Label();
			savePickerButton = new System.Windows.Forms.Button();
			profileSelector = new System.Windows.Forms.ComboBox();
			pickerProfileLabel = new System.Windows.Forms.Label();
			logTab = new System.Windows.Forms.TabPage();
			clearLogButton = new System.Windows.Forms.Button();
			verboseLogCheck = new System.Windows.Forms.CheckBox();
			myComputerList = new System.Windows.Forms.ListView();
			pcFileColumn = new System.Windows.Forms.ColumnHeader();
			pcSizeColumn = new System.Windows.Forms.ColumnHeader();
			pcTitleColumn = new System.Windows.Forms.ColumnHeader();
			pcDateColumn = new System.Windows.Forms.ColumnHeader();
			copyToPspButton = new System.Windows.Forms.Button();
			currentJobGroup = new System.Windows.Forms.GroupBox();
			bitrateLabel = new System.Windows.Forms.Label();
			abortButton = new System.Windows.Forms.Button();
			locationLabel = new System.Windows.Forms.Label();
			sizeLabel = new System.Windows.Forms.Label();
			timeLabel = new System.Windows.Forms.Label();
			frameLabel = new System.Windows.Forms.Label();
			titleLabel = new System.Windows.Forms.Label();
			progressBar = new System.Windows.Forms.ProgressBar();
			queueList = new System.Windows.Forms.ListView();
			queueFileColumn = new System.Windows.Forms.ColumnHeader();
			queueTitleColumn = new System.Windows.Forms.ColumnHeader();
			queueProfileColumn = new System.Windows.Forms.ColumnHeader();
			convertNewButton = new System.Windows.Forms.Button();
			removeQueueButton = new System.Windows.Forms.Button();
			editJobGroup = new System.Windows.Forms.GroupBox();
			jobFileNameLabel = new System.Windows.Forms.Label();
			jobTitleLabel = new System.Windows.Forms.Label();
			jobTitleBox = new System.Windows.Forms.TextBox();
			applyJobButton = new System.Windows.Forms.Button();
			jobProfileLabel = new System.Windows.Forms.Label();
			pspProfileCombo = new System.Windows.Forms.ComboBox();
			headerPanel = new System.Windows.Forms.Panel();
			aboutPicture = new System.Windows.Forms.PictureBox();
			setupPicture = new System.Windows.Forms.PictureBox();
			copyPicture = new System.Windows.Forms.PictureBox();
			convertPicture = new System.Windows.Forms.PictureBox();
			logoPicture = new System.Windows.Forms.PictureBox();
			convertPanel = new System.Windows.Forms.Panel();
			queueGroup = new System.Windows.Forms.GroupBox();
			newJobButton = new System.Windows.Forms.Button();
			setupPanel = new System.Windows.Forms.Panel();
			copyPanel = new System.Windows.Forms.Panel();
			copyTabs = new System.Windows.Forms.TabControl();
			copyMainTab = new System.Windows.Forms.TabPage();
			playButton = new System.Windows.Forms.Button();
			copyToPcButton = new System.Windows.Forms.Button();
			memoryStickGroup = new System.Windows.Forms.GroupBox();
			pieColor3Label = new System.Windows.Forms.Label();
			pieColor2Label = new System.Windows.Forms.Label();
			pieColor1Label = new System.Windows.Forms.Label();
			otherFilesLabel = new System.Windows.Forms.Label();
			movieFilesLabel = new System.Windows.Forms.Label();
			totalSpaceLabel = new System.Windows.Forms.Label();
			freeSpaceLabel = new System.Windows.Forms.Label();
			pieChart = new System.Drawing.PieChart.PieChartControl();
			moveToPcButton = new System.Windows.Forms.Button();
			moveToPspButton = new System.Windows.Forms.Button();
			deleteVideoButton = new System.Windows.Forms.Button();
			fileInfoTab = new System.Windows.Forms.TabPage();
			filePropertiesGroup = new System.Windows.Forms.GroupBox();
			dateTakenPicker = new System.Windows.Forms.DateTimePicker();
			dateAddedPicker = new System.Windows.Forms.DateTimePicker();
			runningTimeLabel = new System.Windows.Forms.Label();
			fileInfoLabel = new System.Windows.Forms.Label();
			applyPropertiesButton = new System.Windows.Forms.Button();
			fileNameBox = new System.Windows.Forms.TextBox();
			fileTitleBox = new System.Windows.Forms.TextBox();
			propTitleLabel = new System.Windows.Forms.Label();
			propFileLabel = new System.Windows.Forms.Label();
			propDateLabel = new System.Windows.Forms.Label();
			thumbnailFromFileButton = new System.Windows.Forms.Button();
			thumbnailFromVideoButton = new System.Windows.Forms.Button();
			thumbnailBox = new System.Windows.Forms.PictureBox();
			pspCopyPanel = new System.Windows.Forms.Panel();
			destFolderTypeBox = new System.Windows.Forms.ComboBox();
			pspPicture = new System.Windows.Forms.PictureBox();
			myPspLabel = new System.Windows.Forms.Label();
			destPathLabel = new System.Windows.Forms.Label();
			refreshPspButton = new System.Windows.Forms.Button();
			destFileList = new System.Windows.Forms.ListView();
			pspFileColumn = new System.Windows.Forms.ColumnHeader();
			pspSizeColumn = new System.Windows.Forms.ColumnHeader();
			pspTitleColumn = new System.Windows.Forms.ColumnHeader();
			pspDateColumn = new System.Windows.Forms.ColumnHeader();
			pcCopyPanel = new System.Windows.Forms.Panel();
			sourceFolderTypeBox = new System.Windows.Forms.ComboBox();
			pcPicture = new System.Windows.Forms.PictureBox();
			myComputerPath = new System.Windows.Forms.Label();
			myComputerLabel = new System.Windows.Forms.Label();
			refreshPcButton = new System.Windows.Forms.Button();
			aboutPanel = new System.Windows.Forms.Panel();
			aboutGroup = new System.Windows.Forms.GroupBox();
			trademarkLabel = new System.Windows.Forms.Label();
			copyrightLabel = new System.Windows.Forms.Label();
			creditsLabel = new System.Windows.Forms.Label();
			versionLabel = new System.Windows.Forms.Label();
			aboutIntroLabel = new System.Windows.Forms.Label();
			donateGroup = new System.Windows.Forms.GroupBox();
			donateLink = new System.Windows.Forms.LinkLabel();
			donateLabel = new System.Windows.Forms.Label();
			castingPicture = new System.Windows.Forms.PictureBox();
			trayIcon = new System.Windows.Forms.NotifyIcon(components);
			trayMenu = new System.Windows.Forms.ContextMenu();
			openMenuItem = new System.Windows.Forms.MenuItem();
			exitMenuItem = new System.Windows.Forms.MenuItem();
			queueTimer = new System.Windows.Forms.Timer(components);
			copyTimer = new System.Windows.Forms.Timer(components);
			mainTabs.SuspendLayout();
			settingsTab.SuspendLayout();
			castingGroup.SuspendLayout();
			profilesTab.SuspendLayout();
			audioSettingsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(volumeTrack)).BeginInit();
			videoSettingsGroup.SuspendLayout();
			cropGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cropBottomBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cropRightBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cropTopBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cropLeftBox)).BeginInit();
			pickerTab.SuspendLayout();
			profileAboutGroup.SuspendLayout();
			audioOptionsGroup.SuspendLayout();
			videoOptionsGroup.SuspendLayout();
			logTab.SuspendLayout();
			currentJobGroup.SuspendLayout();
			editJobGroup.SuspendLayout();
			headerPanel.SuspendLayout();
			convertPanel.SuspendLayout();
			queueGroup.SuspendLayout();
			setupPanel.SuspendLayout();
			copyPanel.SuspendLayout();
			copyTabs.SuspendLayout();
			copyMainTab.SuspendLayout();
			memoryStickGroup.SuspendLayout();
			fileInfoTab.SuspendLayout();
			filePropertiesGroup.SuspendLayout();
			pspCopyPanel.SuspendLayout();
			pcCopyPanel.SuspendLayout();
			aboutPanel.SuspendLayout();
			aboutGroup.SuspendLayout();
			donateGroup.SuspendLayout();
			SuspendLayout();
			// 
			// logBox
			// 
			logBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			logBox.HideSelection = false;
			logBox.Location = new System.Drawing.Point(8, 48);
			logBox.Name = "rtbLog";
			logBox.ReadOnly = true;
			logBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			logBox.Size = new System.Drawing.Size(768, 392);
			logBox.TabIndex = 0;
			logBox.TabStop = false;
			logBox.Text = "";
			// 
			// mainTabs
			// 
			mainTabs.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			mainTabs.Controls.AddRange(new System.Windows.Forms.Control[] {
				settingsTab,
				profilesTab,
				pickerTab,
				logTab});
			mainTabs.Name = "tabMain";
			mainTabs.SelectedIndex = 0;
			mainTabs.Size = new System.Drawing.Size(792, 470);
			mainTabs.TabIndex = 3;
			// 
			// settingsTab
			// 
			settingsTab.BackColor = System.Drawing.Color.White;
			settingsTab.Controls.AddRange(new System.Windows.Forms.Control[] {
				copyFolderCombo,
				copyFolderLabel,
				languageLabel,
				languageBox,
				autoFindButton,
				castingGroup,
				startupCheck,
				startupLabel,
				videoNumberBox,
				videoNumberLabel,
				transcodeProfileCombo,
				defaultProfileLabel,
				saveSettingsButton,
				pspDriveCombo,
				pspDriveLabel,
				outputBrowseButton,
				sourcePathBox,
				outputLabel});
			settingsTab.Location = new System.Drawing.Point(4, 22);
			settingsTab.Name = "tabSettings";
			settingsTab.Size = new System.Drawing.Size(784, 444);
			settingsTab.TabIndex = 1;
			settingsTab.Text = "Settings";
			// 
			// copyFolderCombo
			// 
			copyFolderCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			copyFolderCombo.Items.AddRange(new object[] {
				"SP",
				"AVC"});
			copyFolderCombo.Location = new System.Drawing.Point(296, 104);
			copyFolderCombo.Name = "cmbCopyDir";
			copyFolderCombo.Size = new System.Drawing.Size(56, 21);
			copyFolderCombo.TabIndex = 27;
			// 
			// copyFolderLabel
			// 
			copyFolderLabel.Location = new System.Drawing.Point(184, 108);
			copyFolderLabel.Name = "label1";
			copyFolderLabel.Size = new System.Drawing.Size(112, 16);
			copyFolderLabel.TabIndex = 26;
			copyFolderLabel.Text = "Default Copy Folder:";
			// 
			// languageLabel
			// 
			languageLabel.Location = new System.Drawing.Point(464, 40);
			languageLabel.Name = "lblLang";
			languageLabel.Size = new System.Drawing.Size(64, 16);
			languageLabel.TabIndex = 25;
			languageLabel.Text = "Language:";
			// 
			// languageBox
			// 
			languageBox.Items.AddRange(new object[] {
				"Chinese - Taiwan [zh-TW]",
				"Czech - Czech Republic [cs-CZ]",
				"Dutch - The Netherlands [nl-NL]",
				"English - Canada [en-CA]",
				"English - United States [en-US]",
				"French - France [fr-FR]",
				"Italian - Italy [it-IT]",
				"Portuguese - Brazil [pt-BR]",
				"Spanish - Venezuela [es-VE]"});
			languageBox.Location = new System.Drawing.Point(528, 40);
			languageBox.Name = "cmbLang";
			languageBox.Size = new System.Drawing.Size(248, 21);
			languageBox.TabIndex = 24;
			// 
			// autoFindButton
			// 
			autoFindButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			autoFindButton.Location = new System.Drawing.Point(360, 72);
			autoFindButton.Name = "cmdPspDrive";
			autoFindButton.Size = new System.Drawing.Size(72, 24);
			autoFindButton.TabIndex = 23;
			autoFindButton.Text = "Auto Find";
			autoFindButton.Click += new System.EventHandler(OpenOptions);
			// 
			// castingGroup
			// 
			castingGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				pspNotFoundHintLabel,
				castingBrowseButton,
				pspPathBox,
				castingDirLabel,
				pspNotFoundLabel,
				autoCopyRemoveButton,
				copyQueueLabel,
				pendingCopyList,
				autoCopyMinutesLabel,
				autoCopyFolderBox,
				autoCopyIntervalLabel,
				autoQueueMinutesLabel,
				minutesOldBox,
				autoQueueIntervalLabel,
				autoQueueBrowseButton,
				autoQueueFolderBox,
				autoQueueFolderLabel,
				autoCopyCheck,
				autoQueueCheck});
			castingGroup.Location = new System.Drawing.Point(8, 136);
			castingGroup.Name = "grpPSPCast";
			castingGroup.Size = new System.Drawing.Size(768, 256);
			castingGroup.TabIndex = 22;
			castingGroup.TabStop = false;
			castingGroup.Text = "PSPcasting";
			// 
			// pspNotFoundHintLabel
			// 
			pspNotFoundHintLabel.BackColor = System.Drawing.Color.Red;
			pspNotFoundHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			pspNotFoundHintLabel.ForeColor = System.Drawing.Color.White;
			pspNotFoundHintLabel.Location = new System.Drawing.Point(432, 16);
			pspNotFoundHintLabel.Name = "lblAuto9";
			pspNotFoundHintLabel.Size = new System.Drawing.Size(32, 32);
			pspNotFoundHintLabel.TabIndex = 23;
			pspNotFoundHintLabel.Text = "x";
			pspNotFoundHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// castingBrowseButton
			// 
			castingBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			castingBrowseButton.Location = new System.Drawing.Point(352, 18);
			castingBrowseButton.Name = "cmdZalnetraF";
			castingBrowseButton.Size = new System.Drawing.Size(72, 24);
			castingBrowseButton.TabIndex = 22;
			castingBrowseButton.Text = "Browse";
			castingBrowseButton.Click += new System.EventHandler(BrowseCastingFolder);
			// 
			// pspPathBox
			// 
			pspPathBox.Location = new System.Drawing.Point(112, 20);
			pspPathBox.Name = "txtZalnetra";
			pspPathBox.Size = new System.Drawing.Size(232, 20);
			pspPathBox.TabIndex = 21;
			pspPathBox.Text = "";
			// 
			// castingDirLabel
			// 
			castingDirLabel.Location = new System.Drawing.Point(8, 16);
			castingDirLabel.Name = "lblAuto7";
			castingDirLabel.Size = new System.Drawing.Size(104, 40);
			castingDirLabel.TabIndex = 20;
			castingDirLabel.Text = "Zalnetra Install Directory:";
			// 
			// pspNotFoundLabel
			// 
			pspNotFoundLabel.Location = new System.Drawing.Point(480, 16);
			pspNotFoundLabel.Name = "lblAuto8";
			pspNotFoundLabel.Size = new System.Drawing.Size(280, 56);
			pspNotFoundLabel.TabIndex = 19;
			pspNotFoundLabel.Text = "You must have Zalnetra installed to use the PSPcasting feature. Click image in the About section for more details.";
			// 
			// autoCopyRemoveButton
			// 
			autoCopyRemoveButton.Enabled = false;
			autoCopyRemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			autoCopyRemoveButton.Location = new System.Drawing.Point(232, 136);
			autoCopyRemoveButton.Name = "cmdCQDel";
			autoCopyRemoveButton.Size = new System.Drawing.Size(72, 24);
			autoCopyRemoveButton.TabIndex = 18;
			autoCopyRemoveButton.Text = "Remove";
			autoCopyRemoveButton.Click += new System.EventHandler(RemoveAutoCopyItem);
			// 
			// copyQueueLabel
			// 
			copyQueueLabel.Location = new System.Drawing.Point(8, 136);
			copyQueueLabel.Name = "lblAuto3";
			copyQueueLabel.Size = new System.Drawing.Size(72, 40);
			copyQueueLabel.TabIndex = 17;
			copyQueueLabel.Text = "Copy Queue:";
			// 
			// pendingCopyList
			// 
			pendingCopyList.Enabled = false;
			pendingCopyList.Location = new System.Drawing.Point(80, 136);
			pendingCopyList.Name = "lbxCopyQ";
			pendingCopyList.Size = new System.Drawing.Size(144, 95);
			pendingCopyList.TabIndex = 16;
			// 
			// autoCopyMinutesLabel
			// 
			autoCopyMinutesLabel.Location = new System.Drawing.Point(232, 106);
			autoCopyMinutesLabel.Name = "lblAuto2";
			autoCopyMinutesLabel.Size = new System.Drawing.Size(96, 16);
			autoCopyMinutesLabel.TabIndex = 15;
			autoCopyMinutesLabel.Text = "minutes";
			// 
			// autoCopyFolderBox
			// 
			autoCopyFolderBox.Enabled = false;
			autoCopyFolderBox.Location = new System.Drawing.Point(184, 104);
			autoCopyFolderBox.Name = "txtAutoMinC";
			autoCopyFolderBox.Size = new System.Drawing.Size(40, 20);
			autoCopyFolderBox.TabIndex = 14;
			autoCopyFolderBox.Text = "";
			// 
			// autoCopyIntervalLabel
			// 
			autoCopyIntervalLabel.Location = new System.Drawing.Point(8, 106);
			autoCopyIntervalLabel.Name = "lblAuto1";
			autoCopyIntervalLabel.Size = new System.Drawing.Size(168, 16);
			autoCopyIntervalLabel.TabIndex = 13;
			autoCopyIntervalLabel.Text = "Check for PSP every";
			autoCopyIntervalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// autoQueueMinutesLabel
			// 
			autoQueueMinutesLabel.Location = new System.Drawing.Point(512, 144);
			autoQueueMinutesLabel.Name = "lblAuto6";
			autoQueueMinutesLabel.Size = new System.Drawing.Size(96, 16);
			autoQueueMinutesLabel.TabIndex = 12;
			autoQueueMinutesLabel.Text = "minutes";
			// 
			// minutesOldBox
			// 
			minutesOldBox.Enabled = false;
			minutesOldBox.Location = new System.Drawing.Point(464, 144);
			minutesOldBox.Name = "txtAutoMinQ";
			minutesOldBox.Size = new System.Drawing.Size(40, 20);
			minutesOldBox.TabIndex = 11;
			minutesOldBox.Text = "";
			// 
			// autoQueueIntervalLabel
			// 
			autoQueueIntervalLabel.Location = new System.Drawing.Point(352, 144);
			autoQueueIntervalLabel.Name = "lblAuto5";
			autoQueueIntervalLabel.Size = new System.Drawing.Size(104, 44);
			autoQueueIntervalLabel.TabIndex = 5;
			autoQueueIntervalLabel.Text = "Check above folder every";
			// 
			// autoQueueBrowseButton
			// 
			autoQueueBrowseButton.Enabled = false;
			autoQueueBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			autoQueueBrowseButton.Location = new System.Drawing.Point(688, 104);
			autoQueueBrowseButton.Name = "cmdAutoFolder";
			autoQueueBrowseButton.Size = new System.Drawing.Size(72, 24);
			autoQueueBrowseButton.TabIndex = 4;
			autoQueueBrowseButton.Text = "Browse";
			autoQueueBrowseButton.Click += new System.EventHandler(BrowseAutoQueueFolder);
			// 
			// autoQueueFolderBox
			// 
			autoQueueFolderBox.Enabled = false;
			autoQueueFolderBox.Location = new System.Drawing.Point(464, 104);
			autoQueueFolderBox.Name = "txtAutoFolder";
			autoQueueFolderBox.Size = new System.Drawing.Size(216, 20);
			autoQueueFolderBox.TabIndex = 3;
			autoQueueFolderBox.Text = "";
			// 
			// autoQueueFolderLabel
			// 
			autoQueueFolderLabel.Location = new System.Drawing.Point(352, 112);
			autoQueueFolderLabel.Name = "lblAuto4";
			autoQueueFolderLabel.Size = new System.Drawing.Size(104, 16);
			autoQueueFolderLabel.TabIndex = 2;
			autoQueueFolderLabel.Text = "Folder to check:";
			// 
			// autoCopyCheck
			// 
			autoCopyCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			autoCopyCheck.Location = new System.Drawing.Point(8, 72);
			autoCopyCheck.Name = "chkAutoCopy";
			autoCopyCheck.Size = new System.Drawing.Size(184, 24);
			autoCopyCheck.TabIndex = 1;
			autoCopyCheck.Text = "Automatic Copying";
			autoCopyCheck.CheckedChanged += new System.EventHandler(AutoCopyCheckChanged);
			// 
			// autoQueueCheck
			// 
			autoQueueCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			autoQueueCheck.Location = new System.Drawing.Point(352, 72);
			autoQueueCheck.Name = "chkAutoQueue";
			autoQueueCheck.Size = new System.Drawing.Size(184, 24);
			autoQueueCheck.TabIndex = 0;
			autoQueueCheck.Text = "Automatic Queuing";
			autoQueueCheck.CheckedChanged += new System.EventHandler(AutoQueueCheckChanged);
			// 
			// startupCheck
			// 
			startupCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			startupCheck.Location = new System.Drawing.Point(648, 8);
			startupCheck.Name = "chkStartup";
			startupCheck.Size = new System.Drawing.Size(16, 16);
			startupCheck.TabIndex = 21;
			// 
			// startupLabel
			// 
			startupLabel.Location = new System.Drawing.Point(464, 8);
			startupLabel.Name = "lblSettingsS";
			startupLabel.Size = new System.Drawing.Size(192, 16);
			startupLabel.TabIndex = 20;
			startupLabel.Text = "Launch PSP Video 9 during Startup:";
			// 
			// videoNumberBox
			// 
			videoNumberBox.Location = new System.Drawing.Point(120, 104);
			videoNumberBox.MaxLength = 5;
			videoNumberBox.Name = "txtVidNum";
			videoNumberBox.Size = new System.Drawing.Size(40, 20);
			videoNumberBox.TabIndex = 10;
			videoNumberBox.Text = "10001";
			// 
			// videoNumberLabel
			// 
			videoNumberLabel.Location = new System.Drawing.Point(8, 104);
			videoNumberLabel.Name = "lblVidNum";
			videoNumberLabel.Size = new System.Drawing.Size(112, 16);
			videoNumberLabel.TabIndex = 9;
			videoNumberLabel.Text = "Video Number:";
			// 
			// transcodeProfileCombo
			// 
			transcodeProfileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			transcodeProfileCombo.Location = new System.Drawing.Point(120, 8);
			transcodeProfileCombo.Name = "cmbDefProf";
			transcodeProfileCombo.Size = new System.Drawing.Size(312, 21);
			transcodeProfileCombo.Sorted = true;
			transcodeProfileCombo.TabIndex = 8;
			// 
			// defaultProfileLabel
			// 
			defaultProfileLabel.Location = new System.Drawing.Point(8, 8);
			defaultProfileLabel.Name = "lblDefProf";
			defaultProfileLabel.Size = new System.Drawing.Size(112, 16);
			defaultProfileLabel.TabIndex = 7;
			defaultProfileLabel.Text = "Default Profile:";
			// 
			// saveSettingsButton
			// 
			saveSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			saveSettingsButton.Location = new System.Drawing.Point(672, 400);
			saveSettingsButton.Name = "cmdSetSave";
			saveSettingsButton.Size = new System.Drawing.Size(96, 32);
			saveSettingsButton.TabIndex = 6;
			saveSettingsButton.Text = "Save";
			saveSettingsButton.Click += new System.EventHandler(SaveSettings);
			// 
			// pspDriveCombo
			// 
			pspDriveCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			pspDriveCombo.Items.AddRange(new object[] {
				"A:\\MP_ROOT\\100MNV01",
				"B:\\MP_ROOT\\100MNV01",
				"C:\\MP_ROOT\\100MNV01",
				"D:\\MP_ROOT\\100MNV01",
				"E:\\MP_ROOT\\100MNV01",
				"F:\\MP_ROOT\\100MNV01",
				"G:\\MP_ROOT\\100MNV01",
				"H:\\MP_ROOT\\100MNV01",
				"I:\\MP_ROOT\\100MNV01",
				"J:\\MP_ROOT\\100MNV01",
				"K:\\MP_ROOT\\100MNV01",
				"L:\\MP_ROOT\\100MNV01",
				"M:\\MP_ROOT\\100MNV01",
				"N:\\MP_ROOT\\100MNV01",
				"O:\\MP_ROOT\\100MNV01",
				"P:\\MP_ROOT\\100MNV01",
				"Q:\\MP_ROOT\\100MNV01",
				"R:\\MP_ROOT\\100MNV01",
				"S:\\MP_ROOT\\100MNV01",
				"T:\\MP_ROOT\\100MNV01",
				"U:\\MP_ROOT\\100MNV01",
				"V:\\MP_ROOT\\100MNV01",
				"W:\\MP_ROOT\\100MNV01",
				"X:\\MP_ROOT\\100MNV01",
				"Y:\\MP_ROOT\\100MNV01",
				"Z:\\MP_ROOT\\100MNV01"});
			pspDriveCombo.Location = new System.Drawing.Point(120, 72);
			pspDriveCombo.Name = "cmbPspDir";
			pspDriveCombo.Size = new System.Drawing.Size(232, 21);
			pspDriveCombo.TabIndex = 4;
			// 
			// pspDriveLabel
			// 
			pspDriveLabel.Location = new System.Drawing.Point(8, 72);
			pspDriveLabel.Name = "lblPSPDrive";
			pspDriveLabel.Size = new System.Drawing.Size(112, 16);
			pspDriveLabel.TabIndex = 3;
			pspDriveLabel.Text = "PSP Drive";
			// 
			// outputBrowseButton
			// 
			outputBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			outputBrowseButton.Location = new System.Drawing.Point(360, 38);
			outputBrowseButton.Name = "cmdSetFolder";
			outputBrowseButton.Size = new System.Drawing.Size(72, 24);
			outputBrowseButton.TabIndex = 2;
			outputBrowseButton.Text = "Browse";
			outputBrowseButton.Click += new System.EventHandler(BrowseFolder);
			// 
			// sourcePathBox
			// 
			sourcePathBox.Location = new System.Drawing.Point(120, 40);
			sourcePathBox.Name = "txtOutput";
			sourcePathBox.Size = new System.Drawing.Size(232, 20);
			sourcePathBox.TabIndex = 1;
			sourcePathBox.Text = "";
			// 
			// outputLabel
			// 
			outputLabel.Location = new System.Drawing.Point(8, 40);
			outputLabel.Name = "lblOutput";
			outputLabel.Size = new System.Drawing.Size(112, 32);
			outputLabel.TabIndex = 0;
			outputLabel.Text = "Output Videos to:";
			// 
			// profilesTab
			// 
			profilesTab.BackColor = System.Drawing.Color.White;
			profilesTab.Controls.AddRange(new System.Windows.Forms.Control[] {
				applyProfileButton,
				removeProfileButton,
				newProfileButton,
				profilesLabel,
				profileList,
				profileNameLabel,
				profileNameBox,
				audioSettingsGroup,
				videoSettingsGroup});
			profilesTab.Location = new System.Drawing.Point(4, 22);
			profilesTab.Name = "tabProfiles";
			profilesTab.Size = new System.Drawing.Size(784, 444);
			profilesTab.TabIndex = 5;
			profilesTab.Text = "Profiles";
			// 
			// applyProfileButton
			// 
			applyProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			applyProfileButton.Location = new System.Drawing.Point(672, 400);
			applyProfileButton.Name = "cmdSetProf";
			applyProfileButton.Size = new System.Drawing.Size(96, 32);
			applyProfileButton.TabIndex = 8;
			applyProfileButton.Text = "Apply";
			applyProfileButton.Click += new System.EventHandler(SaveProfile);
			// 
			// removeProfileButton
			// 
			removeProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			removeProfileButton.Location = new System.Drawing.Point(672, 8);
			removeProfileButton.Name = "cmdDelProf";
			removeProfileButton.Size = new System.Drawing.Size(96, 32);
			removeProfileButton.TabIndex = 14;
			removeProfileButton.Text = "Remove Profile";
			removeProfileButton.Click += new System.EventHandler(DeleteProfile);
			// 
			// newProfileButton
			// 
			newProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			newProfileButton.Location = new System.Drawing.Point(544, 8);
			newProfileButton.Name = "cmdNewProf";
			newProfileButton.Size = new System.Drawing.Size(96, 32);
			newProfileButton.TabIndex = 13;
			newProfileButton.Text = "New Profile";
			newProfileButton.Click += new System.EventHandler(NewProfile);
			// 
			// profilesLabel
			// 
			profilesLabel.Location = new System.Drawing.Point(8, 16);
			profilesLabel.Name = "lblProfiles";
			profilesLabel.Size = new System.Drawing.Size(128, 16);
			profilesLabel.TabIndex = 12;
			profilesLabel.Text = "Existing Quality Profiles:";
			// 
			// profileList
			// 
			profileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			profileList.Location = new System.Drawing.Point(136, 16);
			profileList.Name = "cmbProfiles";
			profileList.Size = new System.Drawing.Size(304, 21);
			profileList.Sorted = true;
			profileList.TabIndex = 11;
			profileList.SelectedIndexChanged += new System.EventHandler(LoadSelectedProfile);
			// 
			// profileNameLabel
			// 
			profileNameLabel.Location = new System.Drawing.Point(8, 48);
			profileNameLabel.Name = "lblProfileName";
			profileNameLabel.Size = new System.Drawing.Size(128, 16);
			profileNameLabel.TabIndex = 6;
			profileNameLabel.Text = "Profile Name:";
			// 
			// profileNameBox
			// 
			profileNameBox.Location = new System.Drawing.Point(136, 48);
			profileNameBox.Name = "txtProfile";
			profileNameBox.Size = new System.Drawing.Size(304, 20);
			profileNameBox.TabIndex = 7;
			profileNameBox.Text = "";
			// 
			// audioSettingsGroup
			// 
			audioSettingsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				sampleRateLabel,
				sampleRateBox,
				volumeTrack,
				channelsLabel,
				channelsCombo,
				volumeBox,
				profileAudioBitrateBox,
				volumeLabel,
				audioBitrateLabel});
			audioSettingsGroup.Location = new System.Drawing.Point(16, 280);
			audioSettingsGroup.Name = "grpAudSet";
			audioSettingsGroup.Size = new System.Drawing.Size(752, 80);
			audioSettingsGroup.TabIndex = 5;
			audioSettingsGroup.TabStop = false;
			audioSettingsGroup.Text = "Audio Settings";
			// 
			// sampleRateLabel
			// 
			sampleRateLabel.Location = new System.Drawing.Point(8, 52);
			sampleRateLabel.Name = "lblSample";
			sampleRateLabel.Size = new System.Drawing.Size(120, 16);
			sampleRateLabel.TabIndex = 16;
			sampleRateLabel.Text = "Sample Rate:";
			// 
			// sampleRateBox
			// 
			sampleRateBox.Items.AddRange(new object[] {
				"24000 Hz"});
			sampleRateBox.Location = new System.Drawing.Point(136, 48);
			sampleRateBox.Name = "cmbSample";
			sampleRateBox.Size = new System.Drawing.Size(80, 21);
			sampleRateBox.TabIndex = 15;
			// 
			// volumeTrack
			// 
			volumeTrack.Location = new System.Drawing.Point(528, 24);
			volumeTrack.Name = "tbVolume";
			volumeTrack.Size = new System.Drawing.Size(216, 45);
			volumeTrack.TabIndex = 14;
			volumeTrack.Value = 5;
			volumeTrack.Scroll += new System.EventHandler(OnVolumeScroll);
			// 
			// channelsLabel
			// 
			channelsLabel.Location = new System.Drawing.Point(224, 20);
			channelsLabel.Name = "lblChannels";
			channelsLabel.Size = new System.Drawing.Size(72, 16);
			channelsLabel.TabIndex = 13;
			channelsLabel.Text = "Channels:";
			// 
			// channelsCombo
			// 
			channelsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			channelsCombo.Items.AddRange(new object[] {
				"Mono",
				"Stereo"});
			channelsCombo.Location = new System.Drawing.Point(296, 16);
			channelsCombo.Name = "cmbASChan";
			channelsCombo.Size = new System.Drawing.Size(136, 21);
			channelsCombo.TabIndex = 12;
			// 
			// volumeBox
			// 
			volumeBox.Location = new System.Drawing.Point(472, 48);
			volumeBox.Name = "txtASVolume";
			volumeBox.Size = new System.Drawing.Size(48, 20);
			volumeBox.TabIndex = 11;
			volumeBox.Text = "100%";
			// 
			// profileAudioBitrateBox
			// 
			profileAudioBitrateBox.Items.AddRange(new object[] {
				"32 kbps",
				"48 kbps",
				"64 kbps",
				"80 kbps",
				"96 kbps",
				"112 kbps",
				"128 kbps"});
			profileAudioBitrateBox.Location = new System.Drawing.Point(80, 16);
			profileAudioBitrateBox.Name = "cmbASBitrate";
			profileAudioBitrateBox.Size = new System.Drawing.Size(136, 21);
			profileAudioBitrateBox.TabIndex = 10;
			// 
			// volumeLabel
			// 
			volumeLabel.Location = new System.Drawing.Point(464, 24);
			volumeLabel.Name = "lblVolume";
			volumeLabel.Size = new System.Drawing.Size(64, 16);
			volumeLabel.TabIndex = 1;
			volumeLabel.Text = "Volume:";
			volumeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// audioBitrateLabel
			// 
			audioBitrateLabel.Location = new System.Drawing.Point(8, 20);
			audioBitrateLabel.Name = "lblAudioBR";
			audioBitrateLabel.Size = new System.Drawing.Size(64, 16);
			audioBitrateLabel.TabIndex = 0;
			audioBitrateLabel.Text = "Bitrate:";
			// 
			// videoSettingsGroup
			// 
			videoSettingsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				videoBitrateLabel,
				modeCombo,
				modeLabel,
				avsScriptLabel,
				avsBrowseButton,
				avisynthPathBox,
				cropGroup,
				cropCheck,
				extraArgsBox,
				ffmpegFlagsLabel,
				passesLabel,
				fpsBox,
				resolutionBox,
				framerateLabel,
				passesCombo,
				profileResolutionLabel,
				minRateLabel,
				minRateBox,
				infoLabel,
				maxRateBox,
				videoBitrateCombo});
			videoSettingsGroup.Location = new System.Drawing.Point(16, 88);
			videoSettingsGroup.Name = "grpVidSet";
			videoSettingsGroup.Size = new System.Drawing.Size(752, 184);
			videoSettingsGroup.TabIndex = 4;
			videoSettingsGroup.TabStop = false;
			videoSettingsGroup.Text = "Video Settings";
			// 
			// videoBitrateLabel
			// 
			videoBitrateLabel.Location = new System.Drawing.Point(232, 20);
			videoBitrateLabel.Name = "lblVBitrate";
			videoBitrateLabel.Size = new System.Drawing.Size(88, 16);
			videoBitrateLabel.TabIndex = 30;
			videoBitrateLabel.Text = "Bitrate:";
			// 
			// modeCombo
			// 
			modeCombo.Items.AddRange(new object[] {
				"SP > CBR",
				"SP > FQ-VBR",
				"SP > A-VBR",
				"AVC > CBR",
				"AVC > FQ-VBR"});
			modeCombo.Location = new System.Drawing.Point(80, 16);
			modeCombo.Name = "cmbVSMode";
			modeCombo.Size = new System.Drawing.Size(136, 21);
			modeCombo.TabIndex = 29;
			modeCombo.SelectedIndexChanged += new System.EventHandler(PopulateFormatOptions);
			// 
			// modeLabel
			// 
			modeLabel.Location = new System.Drawing.Point(8, 20);
			modeLabel.Name = "lblMode";
			modeLabel.Size = new System.Drawing.Size(56, 16);
			modeLabel.TabIndex = 28;
			modeLabel.Text = "Mode:";
			// 
			// avsScriptLabel
			// 
			avsScriptLabel.Location = new System.Drawing.Point(8, 144);
			avsScriptLabel.Name = "lblAVS";
			avsScriptLabel.Size = new System.Drawing.Size(128, 16);
			avsScriptLabel.TabIndex = 27;
			avsScriptLabel.Text = "AVS Script:";
			// 
			// avsBrowseButton
			// 
			avsBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			avsBrowseButton.Location = new System.Drawing.Point(504, 144);
			avsBrowseButton.Name = "cmdAVS";
			avsBrowseButton.Size = new System.Drawing.Size(72, 24);
			avsBrowseButton.TabIndex = 26;
			avsBrowseButton.Text = "Browse";
			avsBrowseButton.Click += new System.EventHandler(BrowseAviSynthFile);
			// 
			// avisynthPathBox
			// 
			avisynthPathBox.Location = new System.Drawing.Point(136, 144);
			avisynthPathBox.Name = "txtVSavs";
			avisynthPathBox.Size = new System.Drawing.Size(360, 20);
			avisynthPathBox.TabIndex = 25;
			avisynthPathBox.Text = "";
			// 
			// cropGroup
			// 
			cropGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				cropBottomBox,
				cropRightBox,
				cropTopBox,
				cropLeftBox});
			cropGroup.Enabled = false;
			cropGroup.Location = new System.Drawing.Point(600, 56);
			cropGroup.Name = "grpCrop";
			cropGroup.Size = new System.Drawing.Size(144, 112);
			cropGroup.TabIndex = 23;
			cropGroup.TabStop = false;
			// 
			// cropBottomBox
			// 
			cropBottomBox.Increment = new decimal(new int[] {
				2,
				0,
				0,
				0});
			cropBottomBox.Location = new System.Drawing.Point(48, 80);
			cropBottomBox.Maximum = new decimal(new int[] {
				1000,
				0,
				0,
				0});
			cropBottomBox.Name = "nudBottom";
			cropBottomBox.Size = new System.Drawing.Size(48, 20);
			cropBottomBox.TabIndex = 25;
			cropBottomBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cropRightBox
			// 
			cropRightBox.Increment = new decimal(new int[] {
				2,
				0,
				0,
				0});
			cropRightBox.Location = new System.Drawing.Point(88, 48);
			cropRightBox.Maximum = new decimal(new int[] {
				1000,
				0,
				0,
				0});
			cropRightBox.Name = "nudRight";
			cropRightBox.Size = new System.Drawing.Size(48, 20);
			cropRightBox.TabIndex = 24;
			cropRightBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cropTopBox
			// 
			cropTopBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			cropTopBox.Increment = new decimal(new int[] {
				2,
				0,
				0,
				0});
			cropTopBox.Location = new System.Drawing.Point(48, 16);
			cropTopBox.Maximum = new decimal(new int[] {
				1000,
				0,
				0,
				0});
			cropTopBox.Name = "nudTop";
			cropTopBox.Size = new System.Drawing.Size(48, 20);
			cropTopBox.TabIndex = 23;
			cropTopBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cropLeftBox
			// 
			cropLeftBox.Increment = new decimal(new int[] {
				2,
				0,
				0,
				0});
			cropLeftBox.Location = new System.Drawing.Point(8, 48);
			cropLeftBox.Maximum = new decimal(new int[] {
				1000,
				0,
				0,
				0});
			cropLeftBox.Name = "nudLeft";
			cropLeftBox.Size = new System.Drawing.Size(48, 20);
			cropLeftBox.TabIndex = 22;
			cropLeftBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cropCheck
			// 
			cropCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cropCheck.Location = new System.Drawing.Point(600, 16);
			cropCheck.Name = "chkCrop";
			cropCheck.Size = new System.Drawing.Size(144, 32);
			cropCheck.TabIndex = 21;
			cropCheck.Text = "Crop Input Video (By pixel)";
			cropCheck.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			cropCheck.CheckedChanged += new System.EventHandler(OnCropToggle);
			// 
			// extraArgsBox
			// 
			extraArgsBox.Location = new System.Drawing.Point(136, 112);
			extraArgsBox.Name = "txtVSFlags";
			extraArgsBox.Size = new System.Drawing.Size(440, 20);
			extraArgsBox.TabIndex = 20;
			extraArgsBox.Text = "";
			// 
			// ffmpegFlagsLabel
			// 
			ffmpegFlagsLabel.Location = new System.Drawing.Point(8, 112);
			ffmpegFlagsLabel.Name = "lblFlags";
			ffmpegFlagsLabel.Size = new System.Drawing.Size(128, 28);
			ffmpegFlagsLabel.TabIndex = 19;
			ffmpegFlagsLabel.Text = "Custom FFMPEG Flags:";
			// 
			// passesLabel
			// 
			passesLabel.Location = new System.Drawing.Point(8, 80);
			passesLabel.Name = "lblPasses";
			passesLabel.Size = new System.Drawing.Size(72, 16);
			passesLabel.TabIndex = 17;
			passesLabel.Text = "Passes:";
			// 
			// fpsBox
			// 
			fpsBox.Items.AddRange(new object[] {
				"14.985 fps",
				"29.97 fps"});
			fpsBox.Location = new System.Drawing.Point(320, 48);
			fpsBox.Name = "cmbVSFrame";
			fpsBox.Size = new System.Drawing.Size(136, 21);
			fpsBox.TabIndex = 9;
			// 
			// resolutionBox
			// 
			resolutionBox.Items.AddRange(new object[] {
				"176x120",
				"240x176",
				"320x176",
				"320x240",
				"368x208",
				"384x160",
				"416x176",
				"400x192",
				"480x160"});
			resolutionBox.Location = new System.Drawing.Point(80, 48);
			resolutionBox.Name = "cmbVSRes";
			resolutionBox.Size = new System.Drawing.Size(136, 21);
			resolutionBox.TabIndex = 7;
			// 
			// framerateLabel
			// 
			framerateLabel.Location = new System.Drawing.Point(232, 48);
			framerateLabel.Name = "lblFramerate";
			framerateLabel.Size = new System.Drawing.Size(88, 28);
			framerateLabel.TabIndex = 5;
			framerateLabel.Text = "Framerate:";
			// 
			// passesCombo
			// 
			passesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			passesCombo.Items.AddRange(new object[] {
				"One",
				"Two"});
			passesCombo.Location = new System.Drawing.Point(80, 80);
			passesCombo.Name = "cmbVSPass";
			passesCombo.Size = new System.Drawing.Size(136, 21);
			passesCombo.TabIndex = 4;
			// 
			// profileResolutionLabel
			// 
			profileResolutionLabel.Location = new System.Drawing.Point(8, 52);
			profileResolutionLabel.Name = "lblRes";
			profileResolutionLabel.Size = new System.Drawing.Size(72, 16);
			profileResolutionLabel.TabIndex = 1;
			profileResolutionLabel.Text = "Resolution:";
			// 
			// minRateLabel
			// 
			minRateLabel.Location = new System.Drawing.Point(472, 20);
			minRateLabel.Name = "lblMin";
			minRateLabel.Size = new System.Drawing.Size(72, 16);
			minRateLabel.TabIndex = 13;
			minRateLabel.Text = "Min Rate:";
			// 
			// minRateBox
			// 
			minRateBox.Location = new System.Drawing.Point(544, 16);
			minRateBox.MaxLength = 4;
			minRateBox.Name = "txtMin";
			minRateBox.Size = new System.Drawing.Size(32, 20);
			minRateBox.TabIndex = 13;
			minRateBox.Text = "0";
			// 
			// infoLabel
			// 
			infoLabel.Location = new System.Drawing.Point(472, 52);
			infoLabel.Name = "lblMax";
			infoLabel.Size = new System.Drawing.Size(64, 16);
			infoLabel.TabIndex = 14;
			infoLabel.Text = "Max Rate:";
			// 
			// maxRateBox
			// 
			maxRateBox.Location = new System.Drawing.Point(544, 48);
			maxRateBox.MaxLength = 4;
			maxRateBox.Name = "txtMax";
			maxRateBox.Size = new System.Drawing.Size(32, 20);
			maxRateBox.TabIndex = 14;
			maxRateBox.Text = "0";
			// 
			// videoBitrateCombo
			// 
			videoBitrateCombo.Items.AddRange(new object[] {
				"128 kbps",
				"256 kbps",
				"384 kbps",
				"512 kbps",
				"576 kbps",
				"640 kbps",
				"768 kbps",
				"900 kbps",
				"1500 kbps"});
			videoBitrateCombo.Location = new System.Drawing.Point(320, 16);
			videoBitrateCombo.Name = "cmbVSBitrate";
			videoBitrateCombo.Size = new System.Drawing.Size(136, 21);
			videoBitrateCombo.TabIndex = 8;
			// 
			// pickerTab
			// 
			pickerTab.BackColor = System.Drawing.Color.White;
			pickerTab.Controls.AddRange(new System.Windows.Forms.Control[] {
				profileAboutGroup,
				savePickerButton,
				profileSelector,
				pickerProfileLabel});
			pickerTab.Location = new System.Drawing.Point(4, 22);
			pickerTab.Name = "tabPicker";
			pickerTab.Size = new System.Drawing.Size(784, 444);
			pickerTab.TabIndex = 6;
			pickerTab.Text = "Profile Picker";
			// 
			// profileAboutGroup
			// 
			profileAboutGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				audioOptionsGroup,
				audioQualityLabel,
				videoQualityLabel,
				audioQualityCaption,
				videoQualityCaption,
				resolutionCaption,
				resolutionLabel,
				videoOptionsGroup});
			profileAboutGroup.Location = new System.Drawing.Point(8, 40);
			profileAboutGroup.Name = "grpPPabout";
			profileAboutGroup.Size = new System.Drawing.Size(768, 304);
			profileAboutGroup.TabIndex = 12;
			profileAboutGroup.TabStop = false;
			profileAboutGroup.Text = "About Profile";
			// 
			// audioOptionsGroup
			// 
			audioOptionsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				customAudioLabel,
				customVideoLabel,
				audioBitrateBox,
				customVideoBitrateCombo,
				calculateButton});
			audioOptionsGroup.Location = new System.Drawing.Point(616, 96);
			audioOptionsGroup.Name = "grpPPbit";
			audioOptionsGroup.Size = new System.Drawing.Size(144, 200);
			audioOptionsGroup.TabIndex = 14;
			audioOptionsGroup.TabStop = false;
			audioOptionsGroup.Text = "Custom Bitrate";
			// 
			// customAudioLabel
			// 
			customAudioLabel.Location = new System.Drawing.Point(8, 104);
			customAudioLabel.Name = "lblPP11";
			customAudioLabel.Size = new System.Drawing.Size(128, 16);
			customAudioLabel.TabIndex = 4;
			customAudioLabel.Text = "Audio";
			customAudioLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// customVideoLabel
			// 
			customVideoLabel.Location = new System.Drawing.Point(8, 40);
			customVideoLabel.Name = "lblPP10";
			customVideoLabel.Size = new System.Drawing.Size(128, 16);
			customVideoLabel.TabIndex = 3;
			customVideoLabel.Text = "Video";
			customVideoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// audioBitrateBox
			// 
			audioBitrateBox.Items.AddRange(new object[] {
				"32 kbps",
				"48 kbps",
				"64 kbps",
				"80 kbps",
				"96 kbps",
				"112 kbps",
				"128 kbps"});
			audioBitrateBox.Location = new System.Drawing.Point(16, 128);
			audioBitrateBox.Name = "cmbPPab";
			audioBitrateBox.Size = new System.Drawing.Size(112, 21);
			audioBitrateBox.TabIndex = 2;
			// 
			// customVideoBitrateCombo
			// 
			customVideoBitrateCombo.Items.AddRange(new object[] {
				"128 kbps",
				"256 kbps",
				"384 kbps",
				"512 kbps",
				"576 kbps",
				"640 kbps",
				"768 kbps",
				"900 kbps",
				"1500 kbps"});
			customVideoBitrateCombo.Location = new System.Drawing.Point(16, 64);
			customVideoBitrateCombo.Name = "cmbPPvb";
			customVideoBitrateCombo.Size = new System.Drawing.Size(112, 21);
			customVideoBitrateCombo.TabIndex = 1;
			// 
			// calculateButton
			// 
			calculateButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			calculateButton.Location = new System.Drawing.Point(16, 160);
			calculateButton.Name = "cmdCalcPP";
			calculateButton.Size = new System.Drawing.Size(112, 24);
			calculateButton.TabIndex = 0;
			calculateButton.Text = "Calculate";
			calculateButton.Click += new System.EventHandler(RefreshProfileDetails);
			// 
			// audioQualityLabel
			// 
			audioQualityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			audioQualityLabel.Location = new System.Drawing.Point(200, 64);
			audioQualityLabel.Name = "lblPPaud";
			audioQualityLabel.Size = new System.Drawing.Size(560, 24);
			audioQualityLabel.TabIndex = 5;
			audioQualityLabel.Text = "Medium - Stereo";
			// 
			// videoQualityLabel
			// 
			videoQualityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			videoQualityLabel.Location = new System.Drawing.Point(200, 40);
			videoQualityLabel.Name = "lblPPvid";
			videoQualityLabel.Size = new System.Drawing.Size(560, 24);
			videoQualityLabel.TabIndex = 4;
			videoQualityLabel.Text = "High - (Good Framerate)";
			// 
			// audioQualityCaption
			// 
			audioQualityCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			audioQualityCaption.Location = new System.Drawing.Point(8, 64);
			audioQualityCaption.Name = "lblPP4";
			audioQualityCaption.Size = new System.Drawing.Size(192, 24);
			audioQualityCaption.TabIndex = 3;
			audioQualityCaption.Text = "Audio Quality:";
			// 
			// videoQualityCaption
			// 
			videoQualityCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			videoQualityCaption.Location = new System.Drawing.Point(8, 40);
			videoQualityCaption.Name = "lblPP3";
			videoQualityCaption.Size = new System.Drawing.Size(192, 24);
			videoQualityCaption.TabIndex = 2;
			videoQualityCaption.Text = "Video Quality:";
			// 
			// resolutionCaption
			// 
			resolutionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			resolutionCaption.Location = new System.Drawing.Point(8, 16);
			resolutionCaption.Name = "lblPP2";
			resolutionCaption.Size = new System.Drawing.Size(192, 24);
			resolutionCaption.TabIndex = 1;
			resolutionCaption.Text = "Resolution:";
			// 
			// resolutionLabel
			// 
			resolutionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			resolutionLabel.Location = new System.Drawing.Point(200, 16);
			resolutionLabel.Name = "lblPPres";
			resolutionLabel.Size = new System.Drawing.Size(560, 24);
			resolutionLabel.TabIndex = 0;
			resolutionLabel.Text = "Good for 16:9 content (HDTV, PDTV, DS, DVD, Widescreen)";
			// 
			// videoOptionsGroup
			// 
			videoOptionsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				size2HourLabel,
				size1HourLabel,
				size43Label,
				size30Label,
				size23Label,
				totalSizeLabel,
				secondsLabel,
				secondsBox,
				minutesLabel,
				minutesBox,
				hoursLabel,
				hoursBox,
				videoLengthLabel,
				estimateNoteLabel});
			videoOptionsGroup.Location = new System.Drawing.Point(8, 96);
			videoOptionsGroup.Name = "grpPPsize";
			videoOptionsGroup.Size = new System.Drawing.Size(600, 200);
			videoOptionsGroup.TabIndex = 13;
			videoOptionsGroup.TabStop = false;
			videoOptionsGroup.Text = "Output Filesize Estimate";
			// 
			// size2HourLabel
			// 
			size2HourLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			size2HourLabel.Location = new System.Drawing.Point(400, 168);
			size2HourLabel.Name = "lblPPl120";
			size2HourLabel.Size = new System.Drawing.Size(192, 23);
			size2HourLabel.TabIndex = 14;
			size2HourLabel.Text = "2 Hours:";
			// 
			// size1HourLabel
			// 
			size1HourLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			size1HourLabel.Location = new System.Drawing.Point(400, 144);
			size1HourLabel.Name = "lblPPl60";
			size1HourLabel.Size = new System.Drawing.Size(192, 23);
			size1HourLabel.TabIndex = 13;
			size1HourLabel.Text = "1 Hour: ";
			// 
			// size43Label
			// 
			size43Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			size43Label.Location = new System.Drawing.Point(400, 120);
			size43Label.Name = "lblPPl43";
			size43Label.Size = new System.Drawing.Size(192, 23);
			size43Label.TabIndex = 12;
			size43Label.Text = "43 Minutes:";
			// 
			// size30Label
			// 
			size30Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			size30Label.Location = new System.Drawing.Point(400, 96);
			size30Label.Name = "lblPPl30";
			size30Label.Size = new System.Drawing.Size(192, 23);
			size30Label.TabIndex = 11;
			size30Label.Text = "30 Minutes:";
			// 
			// size23Label
			// 
			size23Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			size23Label.Location = new System.Drawing.Point(400, 72);
			size23Label.Name = "lblPPl23";
			size23Label.Size = new System.Drawing.Size(192, 23);
			size23Label.TabIndex = 10;
			size23Label.Text = "23 Minutes:";
			// 
			// totalSizeLabel
			// 
			totalSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			totalSizeLabel.Location = new System.Drawing.Point(88, 168);
			totalSizeLabel.Name = "lblPPtotal";
			totalSizeLabel.Size = new System.Drawing.Size(232, 24);
			totalSizeLabel.TabIndex = 9;
			totalSizeLabel.Text = "Total Size:";
			// 
			// secondsLabel
			// 
			secondsLabel.Location = new System.Drawing.Point(160, 124);
			secondsLabel.Name = "lblPP9";
			secondsLabel.Size = new System.Drawing.Size(72, 16);
			secondsLabel.TabIndex = 8;
			secondsLabel.Text = "Seconds";
			// 
			// secondsBox
			// 
			secondsBox.Location = new System.Drawing.Point(128, 120);
			secondsBox.MaxLength = 2;
			secondsBox.Name = "txtVlSec";
			secondsBox.Size = new System.Drawing.Size(24, 20);
			secondsBox.TabIndex = 7;
			secondsBox.Text = "0";
			// 
			// minutesLabel
			// 
			minutesLabel.Location = new System.Drawing.Point(160, 100);
			minutesLabel.Name = "lblPP8";
			minutesLabel.Size = new System.Drawing.Size(72, 16);
			minutesLabel.TabIndex = 6;
			minutesLabel.Text = "Minutes";
			// 
			// minutesBox
			// 
			minutesBox.Location = new System.Drawing.Point(128, 96);
			minutesBox.MaxLength = 2;
			minutesBox.Name = "txtVlMin";
			minutesBox.Size = new System.Drawing.Size(24, 20);
			minutesBox.TabIndex = 5;
			minutesBox.Text = "0";
			// 
			// hoursLabel
			// 
			hoursLabel.Location = new System.Drawing.Point(160, 76);
			hoursLabel.Name = "lblPP7";
			hoursLabel.Size = new System.Drawing.Size(72, 16);
			hoursLabel.TabIndex = 4;
			hoursLabel.Text = "Hours";
			// 
			// hoursBox
			// 
			hoursBox.Location = new System.Drawing.Point(128, 72);
			hoursBox.MaxLength = 3;
			hoursBox.Name = "txtVlHour";
			hoursBox.Size = new System.Drawing.Size(24, 20);
			hoursBox.TabIndex = 3;
			hoursBox.Text = "0";
			// 
			// videoLengthLabel
			// 
			videoLengthLabel.Location = new System.Drawing.Point(8, 72);
			videoLengthLabel.Name = "lblPP6";
			videoLengthLabel.Size = new System.Drawing.Size(120, 32);
			videoLengthLabel.TabIndex = 2;
			videoLengthLabel.Text = "Video Length:";
			// 
			// estimateNoteLabel
			// 
			estimateNoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			estimateNoteLabel.Location = new System.Drawing.Point(8, 16);
			estimateNoteLabel.Name = "lblPP5";
			estimateNoteLabel.Size = new System.Drawing.Size(576, 48);
			estimateNoteLabel.TabIndex = 1;
			estimateNoteLabel.Text = "These are ESTIMATES. Actual size may be a bit larger or smaller.";
			// 
			// savePickerButton
			// 
			savePickerButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			savePickerButton.Location = new System.Drawing.Point(560, 8);
			savePickerButton.Name = "cmdSetPP";
			savePickerButton.Size = new System.Drawing.Size(80, 24);
			savePickerButton.TabIndex = 11;
			savePickerButton.Text = "Save";
			savePickerButton.Click += new System.EventHandler(SaveProfileSettings);
			// 
			// profileSelector
			// 
			profileSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			profileSelector.Location = new System.Drawing.Point(232, 8);
			profileSelector.Name = "cmbPPprof";
			profileSelector.Size = new System.Drawing.Size(312, 21);
			profileSelector.Sorted = true;
			profileSelector.TabIndex = 10;
			profileSelector.SelectedIndexChanged += new System.EventHandler(ProfileSelectionChanged);
			// 
			// pickerProfileLabel
			// 
			pickerProfileLabel.Location = new System.Drawing.Point(48, 12);
			pickerProfileLabel.Name = "lblPP1";
			pickerProfileLabel.Size = new System.Drawing.Size(176, 16);
			pickerProfileLabel.TabIndex = 9;
			pickerProfileLabel.Text = "Default Profile:";
			pickerProfileLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// logTab
			// 
			logTab.BackColor = System.Drawing.Color.White;
			logTab.Controls.AddRange(new System.Windows.Forms.Control[] {
				clearLogButton,
				verboseLogCheck,
				logBox});
			logTab.Location = new System.Drawing.Point(4, 22);
			logTab.Name = "tabLog";
			logTab.Size = new System.Drawing.Size(784, 444);
			logTab.TabIndex = 3;
			logTab.Text = "Console";
			// 
			// clearLogButton
			// 
			clearLogButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			clearLogButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			clearLogButton.Location = new System.Drawing.Point(672, 8);
			clearLogButton.Name = "cmdClear";
			clearLogButton.Size = new System.Drawing.Size(96, 32);
			clearLogButton.TabIndex = 2;
			clearLogButton.Text = "Clear Console";
			clearLogButton.Click += new System.EventHandler(ClearLog);
			// 
			// verboseLogCheck
			// 
			verboseLogCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			verboseLogCheck.Location = new System.Drawing.Point(16, 8);
			verboseLogCheck.Name = "chkLogging";
			verboseLogCheck.Size = new System.Drawing.Size(240, 24);
			verboseLogCheck.TabIndex = 1;
			verboseLogCheck.Text = "Enable Debug Console";
			// 
			// myComputerList
			// 
			myComputerList.AllowDrop = true;
			myComputerList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			myComputerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				pcFileColumn,
				pcSizeColumn,
				pcTitleColumn,
				pcDateColumn});
			myComputerList.FullRowSelect = true;
			myComputerList.Location = new System.Drawing.Point(0, 48);
			myComputerList.Name = "lvPCFiles";
			myComputerList.Size = new System.Drawing.Size(392, 280);
			myComputerList.TabIndex = 1;
			myComputerList.View = System.Windows.Forms.View.Details;
			myComputerList.MouseDown += new System.Windows.Forms.MouseEventHandler(SourceListMouseDown);
			myComputerList.DragDrop += new System.Windows.Forms.DragEventHandler(SourceListDragDrop);
			myComputerList.DragEnter += new System.Windows.Forms.DragEventHandler(SourceListDragEnter);
			myComputerList.MouseMove += new System.Windows.Forms.MouseEventHandler(SourceListMouseMove);
			myComputerList.SelectedIndexChanged += new System.EventHandler(SourceListSelectionChanged);
			// 
			// pcFileColumn
			// 
			pcFileColumn.Text = "File";
			pcFileColumn.Width = 110;
			// 
			// pcSizeColumn
			// 
			pcSizeColumn.Text = "Size";
			pcSizeColumn.Width = 70;
			// 
			// pcTitleColumn
			// 
			pcTitleColumn.Text = "Title";
			pcTitleColumn.Width = 300;
			// 
			// pcDateColumn
			// 
			pcDateColumn.Text = "Creation Date";
			pcDateColumn.Width = 140;
			// 
			// copyToPspButton
			// 
			copyToPspButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			copyToPspButton.Enabled = false;
			copyToPspButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			copyToPspButton.Location = new System.Drawing.Point(136, 16);
			copyToPspButton.Name = "cmdCopyPSP";
			copyToPspButton.Size = new System.Drawing.Size(112, 32);
			copyToPspButton.TabIndex = 6;
			copyToPspButton.Text = "Copy Video to PSP";
			copyToPspButton.Click += new System.EventHandler(CopySourceToDest);
			// 
			// currentJobGroup
			// 
			currentJobGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			currentJobGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				bitrateLabel,
				abortButton,
				locationLabel,
				sizeLabel,
				timeLabel,
				frameLabel,
				titleLabel,
				progressBar});
			currentJobGroup.Location = new System.Drawing.Point(8, 8);
			currentJobGroup.Name = "grpCurrJob";
			currentJobGroup.Size = new System.Drawing.Size(776, 136);
			currentJobGroup.TabIndex = 3;
			currentJobGroup.TabStop = false;
			currentJobGroup.Text = "Current Job";
			// 
			// bitrateLabel
			// 
			bitrateLabel.Location = new System.Drawing.Point(416, 88);
			bitrateLabel.Name = "lblBitrate";
			bitrateLabel.Size = new System.Drawing.Size(120, 16);
			bitrateLabel.TabIndex = 7;
			bitrateLabel.Text = "Bitrate:";
			// 
			// abortButton
			// 
			abortButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			abortButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			abortButton.Location = new System.Drawing.Point(656, 96);
			abortButton.Name = "cmdAbort";
			abortButton.Size = new System.Drawing.Size(112, 32);
			abortButton.TabIndex = 6;
			abortButton.Text = "Abort";
			abortButton.Click += new System.EventHandler(OnCancelConversionClick);
			// 
			// locationLabel
			// 
			locationLabel.Location = new System.Drawing.Point(8, 112);
			locationLabel.Name = "lblLocation";
			locationLabel.Size = new System.Drawing.Size(632, 16);
			locationLabel.TabIndex = 5;
			locationLabel.Text = "File Location:";
			// 
			// sizeLabel
			// 
			sizeLabel.Location = new System.Drawing.Point(144, 88);
			sizeLabel.Name = "lblSize";
			sizeLabel.Size = new System.Drawing.Size(120, 16);
			sizeLabel.TabIndex = 4;
			sizeLabel.Text = "Filesize:";
			// 
			// timeLabel
			// 
			timeLabel.Location = new System.Drawing.Point(280, 88);
			timeLabel.Name = "lblTime";
			timeLabel.Size = new System.Drawing.Size(120, 16);
			timeLabel.TabIndex = 3;
			timeLabel.Text = "Processed:";
			// 
			// frameLabel
			// 
			frameLabel.Location = new System.Drawing.Point(8, 88);
			frameLabel.Name = "lblFrame";
			frameLabel.Size = new System.Drawing.Size(120, 16);
			frameLabel.TabIndex = 2;
			frameLabel.Text = "Frame:";
			// 
			// titleLabel
			// 
			titleLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			titleLabel.Location = new System.Drawing.Point(8, 16);
			titleLabel.Name = "lblTrans";
			titleLabel.Size = new System.Drawing.Size(760, 32);
			titleLabel.TabIndex = 1;
			titleLabel.Text = "No Jobs Queued";
			// 
			// progressBar
			// 
			progressBar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			progressBar.Location = new System.Drawing.Point(8, 48);
			progressBar.Name = "pbTrans";
			progressBar.Size = new System.Drawing.Size(760, 32);
			progressBar.TabIndex = 0;
			// 
			// queueList
			// 
			queueList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			queueList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				queueFileColumn,
				queueTitleColumn,
				queueProfileColumn});
			queueList.FullRowSelect = true;
			queueList.Location = new System.Drawing.Point(8, 96);
			queueList.Name = "lvQJob";
			queueList.Size = new System.Drawing.Size(760, 208);
			queueList.TabIndex = 0;
			queueList.View = System.Windows.Forms.View.Details;
			queueList.SelectedIndexChanged += new System.EventHandler(OnQueueSelectionChanged);
			// 
			// queueFileColumn
			// 
			queueFileColumn.Text = "File";
			queueFileColumn.Width = 300;
			// 
			// queueTitleColumn
			// 
			queueTitleColumn.Text = "Title";
			queueTitleColumn.Width = 232;
			// 
			// queueProfileColumn
			// 
			queueProfileColumn.Text = "Profile";
			queueProfileColumn.Width = 224;
			// 
			// convertNewButton
			// 
			convertNewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			convertNewButton.Location = new System.Drawing.Point(8, 16);
			convertNewButton.Name = "cmdQAdd";
			convertNewButton.Size = new System.Drawing.Size(144, 32);
			convertNewButton.TabIndex = 1;
			convertNewButton.Text = "Convert New Video";
			convertNewButton.Click += new System.EventHandler(OnAddFilesClick);
			// 
			// removeQueueButton
			// 
			removeQueueButton.Enabled = false;
			removeQueueButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			removeQueueButton.Location = new System.Drawing.Point(8, 56);
			removeQueueButton.Name = "cmdQDel";
			removeQueueButton.Size = new System.Drawing.Size(144, 32);
			removeQueueButton.TabIndex = 2;
			removeQueueButton.Text = "Remove Video From Queue";
			removeQueueButton.Click += new System.EventHandler(OnRemoveQueueItemClick);
			// 
			// editJobGroup
			// 
			editJobGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			editJobGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				jobFileNameLabel,
				jobTitleLabel,
				jobTitleBox,
				applyJobButton,
				jobProfileLabel,
				pspProfileCombo});
			editJobGroup.Enabled = false;
			editJobGroup.Location = new System.Drawing.Point(320, 16);
			editJobGroup.Name = "grpEditJob";
			editJobGroup.Size = new System.Drawing.Size(448, 72);
			editJobGroup.TabIndex = 5;
			editJobGroup.TabStop = false;
			editJobGroup.Text = "Edit Job";
			// 
			// jobFileNameLabel
			// 
			jobFileNameLabel.Location = new System.Drawing.Point(360, 16);
			jobFileNameLabel.Name = "lblQFilename";
			jobFileNameLabel.Size = new System.Drawing.Size(80, 16);
			jobFileNameLabel.TabIndex = 8;
			jobFileNameLabel.Visible = false;
			// 
			// jobTitleLabel
			// 
			jobTitleLabel.Location = new System.Drawing.Point(8, 20);
			jobTitleLabel.Name = "lblQTitle";
			jobTitleLabel.Size = new System.Drawing.Size(88, 16);
			jobTitleLabel.TabIndex = 7;
			jobTitleLabel.Text = "Title:";
			jobTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// jobTitleBox
			// 
			jobTitleBox.Location = new System.Drawing.Point(96, 16);
			jobTitleBox.Name = "txtQTitle";
			jobTitleBox.Size = new System.Drawing.Size(256, 20);
			jobTitleBox.TabIndex = 6;
			jobTitleBox.Text = "";
			// 
			// applyJobButton
			// 
			applyJobButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			applyJobButton.Location = new System.Drawing.Point(360, 40);
			applyJobButton.Name = "cmdQEdit";
			applyJobButton.Size = new System.Drawing.Size(80, 24);
			applyJobButton.TabIndex = 5;
			applyJobButton.Text = "Apply";
			applyJobButton.Click += new System.EventHandler(OnApplyJobClick);
			// 
			// jobProfileLabel
			// 
			jobProfileLabel.Location = new System.Drawing.Point(8, 44);
			jobProfileLabel.Name = "lblQProfile";
			jobProfileLabel.Size = new System.Drawing.Size(88, 16);
			jobProfileLabel.TabIndex = 3;
			jobProfileLabel.Text = "Quality Profile:";
			jobProfileLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pspProfileCombo
			// 
			pspProfileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			pspProfileCombo.Location = new System.Drawing.Point(96, 40);
			pspProfileCombo.Name = "cmbQEdit";
			pspProfileCombo.Size = new System.Drawing.Size(256, 21);
			pspProfileCombo.Sorted = true;
			pspProfileCombo.TabIndex = 4;
			// 
			// headerPanel
			// 
			headerPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			headerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader.BackgroundImage")));
			headerPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				aboutPicture,
				setupPicture,
				copyPicture,
				convertPicture,
				logoPicture});
			headerPanel.Name = "pnlHeader";
			headerPanel.Size = new System.Drawing.Size(792, 60);
			headerPanel.TabIndex = 4;
			// 
			// aboutPicture
			// 
			aboutPicture.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			aboutPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picAbout.BackgroundImage")));
			aboutPicture.Image = ((System.Drawing.Image)(resources.GetObject("picAbout.Image")));
			aboutPicture.Location = new System.Drawing.Point(692, 0);
			aboutPicture.Name = "picAbout";
			aboutPicture.Size = new System.Drawing.Size(100, 60);
			aboutPicture.TabIndex = 4;
			aboutPicture.TabStop = false;
			aboutPicture.Click += new System.EventHandler(ShowAboutPanel);
			aboutPicture.MouseEnter += new System.EventHandler(SwapPictureImage);
			aboutPicture.MouseLeave += new System.EventHandler(SwapPictureImageAlt);
			// 
			// setupPicture
			// 
			setupPicture.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			setupPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSetup.BackgroundImage")));
			setupPicture.Image = ((System.Drawing.Image)(resources.GetObject("picSetup.Image")));
			setupPicture.Location = new System.Drawing.Point(592, 0);
			setupPicture.Name = "picSetup";
			setupPicture.Size = new System.Drawing.Size(100, 60);
			setupPicture.TabIndex = 3;
			setupPicture.TabStop = false;
			setupPicture.Click += new System.EventHandler(ShowSetupPanel);
			setupPicture.MouseEnter += new System.EventHandler(SwapPictureImage);
			setupPicture.MouseLeave += new System.EventHandler(SwapPictureImageAlt);
			// 
			// copyPicture
			// 
			copyPicture.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			copyPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picCopy.BackgroundImage")));
			copyPicture.Image = ((System.Drawing.Image)(resources.GetObject("picCopy.Image")));
			copyPicture.Location = new System.Drawing.Point(492, 0);
			copyPicture.Name = "picCopy";
			copyPicture.Size = new System.Drawing.Size(100, 60);
			copyPicture.TabIndex = 2;
			copyPicture.TabStop = false;
			copyPicture.Click += new System.EventHandler(ShowCopyPanel);
			copyPicture.MouseEnter += new System.EventHandler(SwapPictureImage);
			copyPicture.MouseLeave += new System.EventHandler(SwapPictureImageAlt);
			// 
			// convertPicture
			// 
			convertPicture.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			convertPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picConvert.BackgroundImage")));
			convertPicture.Image = ((System.Drawing.Image)(resources.GetObject("picConvert.Image")));
			convertPicture.Location = new System.Drawing.Point(392, 0);
			convertPicture.Name = "picConvert";
			convertPicture.Size = new System.Drawing.Size(100, 60);
			convertPicture.TabIndex = 1;
			convertPicture.TabStop = false;
			convertPicture.Click += new System.EventHandler(ShowConvertPanel);
			convertPicture.MouseEnter += new System.EventHandler(SwapPictureImage);
			convertPicture.MouseLeave += new System.EventHandler(SwapPictureImageAlt);
			// 
			// logoPicture
			// 
			logoPicture.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			logoPicture.Name = "picLogo";
			logoPicture.Size = new System.Drawing.Size(220, 60);
			logoPicture.TabIndex = 0;
			logoPicture.TabStop = false;
			// 
			// convertPanel
			// 
			convertPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			convertPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				queueGroup,
				currentJobGroup});
			convertPanel.Location = new System.Drawing.Point(0, 60);
			convertPanel.Name = "pnlConvert";
			convertPanel.Size = new System.Drawing.Size(792, 470);
			convertPanel.TabIndex = 5;
			// 
			// queueGroup
			// 
			queueGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			queueGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				newJobButton,
				queueList,
				convertNewButton,
				removeQueueButton,
				editJobGroup});
			queueGroup.Location = new System.Drawing.Point(8, 152);
			queueGroup.Name = "grpQueue";
			queueGroup.Size = new System.Drawing.Size(776, 312);
			queueGroup.TabIndex = 6;
			queueGroup.TabStop = false;
			queueGroup.Text = "Queue";
			// 
			// newJobButton
			// 
			newJobButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			newJobButton.Location = new System.Drawing.Point(168, 16);
			newJobButton.Name = "cmdQNewJob";
			newJobButton.Size = new System.Drawing.Size(144, 32);
			newJobButton.TabIndex = 6;
			newJobButton.Text = "New Job";
			newJobButton.Click += new System.EventHandler(OnNewJobClick);
			// 
			// setupPanel
			// 
			setupPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			setupPanel.BackColor = System.Drawing.Color.White;
			setupPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				mainTabs});
			setupPanel.Location = new System.Drawing.Point(0, 60);
			setupPanel.Name = "pnlSetup";
			setupPanel.Size = new System.Drawing.Size(792, 470);
			setupPanel.TabIndex = 6;
			// 
			// copyPanel
			// 
			copyPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			copyPanel.BackColor = System.Drawing.Color.White;
			copyPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				copyTabs,
				pspCopyPanel,
				pcCopyPanel});
			copyPanel.Location = new System.Drawing.Point(0, 60);
			copyPanel.Name = "pnlCopy";
			copyPanel.Size = new System.Drawing.Size(792, 470);
			copyPanel.TabIndex = 6;
			// 
			// copyTabs
			// 
			copyTabs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			copyTabs.Controls.AddRange(new System.Windows.Forms.Control[] {
				copyMainTab,
				fileInfoTab});
			copyTabs.Location = new System.Drawing.Point(0, 328);
			copyTabs.Name = "tabCopy";
			copyTabs.SelectedIndex = 0;
			copyTabs.Size = new System.Drawing.Size(792, 144);
			copyTabs.TabIndex = 24;
			// 
			// copyMainTab
			// 
			copyMainTab.BackColor = System.Drawing.Color.White;
			copyMainTab.Controls.AddRange(new System.Windows.Forms.Control[] {
				playButton,
				copyToPspButton,
				copyToPcButton,
				memoryStickGroup,
				moveToPcButton,
				moveToPspButton,
				deleteVideoButton});
			copyMainTab.Location = new System.Drawing.Point(4, 22);
			copyMainTab.Name = "tabCopyMain";
			copyMainTab.Size = new System.Drawing.Size(784, 118);
			copyMainTab.TabIndex = 0;
			copyMainTab.Text = "Main";
			// 
			// playButton
			// 
			playButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			playButton.Enabled = false;
			playButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			playButton.Location = new System.Drawing.Point(8, 16);
			playButton.Name = "cmdPlayVid";
			playButton.Size = new System.Drawing.Size(112, 32);
			playButton.TabIndex = 12;
			playButton.Text = "Play Video on PC";
			playButton.Click += new System.EventHandler(PlaySelectedFile);
			// 
			// copyToPcButton
			// 
			copyToPcButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			copyToPcButton.Enabled = false;
			copyToPcButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			copyToPcButton.Location = new System.Drawing.Point(264, 16);
			copyToPcButton.Name = "cmdCopyPC";
			copyToPcButton.Size = new System.Drawing.Size(112, 32);
			copyToPcButton.TabIndex = 9;
			copyToPcButton.Text = "Copy Video to PC";
			copyToPcButton.Click += new System.EventHandler(CopyDestToSource);
			// 
			// memoryStickGroup
			// 
			memoryStickGroup.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			memoryStickGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				pieColor3Label,
				pieColor2Label,
				pieColor1Label,
				otherFilesLabel,
				movieFilesLabel,
				totalSpaceLabel,
				freeSpaceLabel,
				pieChart});
			memoryStickGroup.Location = new System.Drawing.Point(392, 4);
			memoryStickGroup.Name = "grpMemStick";
			memoryStickGroup.Size = new System.Drawing.Size(384, 110);
			memoryStickGroup.TabIndex = 8;
			memoryStickGroup.TabStop = false;
			memoryStickGroup.Text = "PSP Disk Space";
			// 
			// pieColor3Label
			// 
			pieColor3Label.BackColor = System.Drawing.Color.DodgerBlue;
			pieColor3Label.Location = new System.Drawing.Point(168, 64);
			pieColor3Label.Name = "lblPieColor3";
			pieColor3Label.Size = new System.Drawing.Size(16, 16);
			pieColor3Label.TabIndex = 7;
			// 
			// pieColor2Label
			// 
			pieColor2Label.BackColor = System.Drawing.Color.DeepSkyBlue;
			pieColor2Label.Location = new System.Drawing.Point(168, 40);
			pieColor2Label.Name = "lblPieColor2";
			pieColor2Label.Size = new System.Drawing.Size(16, 16);
			pieColor2Label.TabIndex = 6;
			// 
			// pieColor1Label
			// 
			pieColor1Label.BackColor = System.Drawing.Color.IndianRed;
			pieColor1Label.Location = new System.Drawing.Point(168, 16);
			pieColor1Label.Name = "lblPieColor1";
			pieColor1Label.Size = new System.Drawing.Size(16, 16);
			pieColor1Label.TabIndex = 5;
			// 
			// otherFilesLabel
			// 
			otherFilesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			otherFilesLabel.Location = new System.Drawing.Point(200, 40);
			otherFilesLabel.Name = "lblMSOther";
			otherFilesLabel.Size = new System.Drawing.Size(176, 20);
			otherFilesLabel.TabIndex = 4;
			otherFilesLabel.Text = "Other Files:";
			// 
			// movieFilesLabel
			// 
			movieFilesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			movieFilesLabel.Location = new System.Drawing.Point(200, 16);
			movieFilesLabel.Name = "lblMSMovies";
			movieFilesLabel.Size = new System.Drawing.Size(176, 20);
			movieFilesLabel.TabIndex = 3;
			movieFilesLabel.Text = "Movies Files:";
			// 
			// totalSpaceLabel
			// 
			totalSpaceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			totalSpaceLabel.Location = new System.Drawing.Point(200, 88);
			totalSpaceLabel.Name = "lblMSTotal";
			totalSpaceLabel.Size = new System.Drawing.Size(176, 20);
			totalSpaceLabel.TabIndex = 2;
			totalSpaceLabel.Text = "Total Space:";
			// 
			// freeSpaceLabel
			// 
			freeSpaceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			freeSpaceLabel.Location = new System.Drawing.Point(200, 64);
			freeSpaceLabel.Name = "lblMSFree";
			freeSpaceLabel.Size = new System.Drawing.Size(176, 20);
			freeSpaceLabel.TabIndex = 1;
			freeSpaceLabel.Text = "Free Space:";
			// 
			// pieChart
			// 
			pieChart.Location = new System.Drawing.Point(8, 16);
			pieChart.Name = "pieChart";
			pieChart.Size = new System.Drawing.Size(144, 88);
			pieChart.TabIndex = 0;
			pieChart.ToolTips = null;
			// 
			// moveToPcButton
			// 
			moveToPcButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			moveToPcButton.Enabled = false;
			moveToPcButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			moveToPcButton.Location = new System.Drawing.Point(264, 64);
			moveToPcButton.Name = "cmdMovePC";
			moveToPcButton.Size = new System.Drawing.Size(112, 32);
			moveToPcButton.TabIndex = 11;
			moveToPcButton.Text = "Move Video to PC";
			moveToPcButton.Click += new System.EventHandler(MoveDestToSource);
			// 
			// moveToPspButton
			// 
			moveToPspButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			moveToPspButton.Enabled = false;
			moveToPspButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			moveToPspButton.Location = new System.Drawing.Point(136, 64);
			moveToPspButton.Name = "cmdMovePSP";
			moveToPspButton.Size = new System.Drawing.Size(112, 32);
			moveToPspButton.TabIndex = 10;
			moveToPspButton.Text = "Move Video to PSP";
			moveToPspButton.Click += new System.EventHandler(MoveSourceToDest);
			// 
			// deleteVideoButton
			// 
			deleteVideoButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			deleteVideoButton.Enabled = false;
			deleteVideoButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			deleteVideoButton.Location = new System.Drawing.Point(8, 64);
			deleteVideoButton.Name = "cmdDelVid";
			deleteVideoButton.Size = new System.Drawing.Size(112, 32);
			deleteVideoButton.TabIndex = 13;
			deleteVideoButton.Text = "Delete Video";
			deleteVideoButton.Click += new System.EventHandler(DeleteSelectedFiles);
			// 
			// fileInfoTab
			// 
			fileInfoTab.BackColor = System.Drawing.Color.White;
			fileInfoTab.Controls.AddRange(new System.Windows.Forms.Control[] {
				filePropertiesGroup,
				thumbnailFromFileButton,
				thumbnailFromVideoButton,
				thumbnailBox});
			fileInfoTab.Location = new System.Drawing.Point(4, 22);
			fileInfoTab.Name = "tabCopyFile";
			fileInfoTab.Size = new System.Drawing.Size(784, 118);
			fileInfoTab.TabIndex = 1;
			fileInfoTab.Text = "File Info";
			// 
			// filePropertiesGroup
			// 
			filePropertiesGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				dateTakenPicker,
				dateAddedPicker,
				runningTimeLabel,
				fileInfoLabel,
				applyPropertiesButton,
				fileNameBox,
				fileTitleBox,
				propTitleLabel,
				propFileLabel,
				propDateLabel});
			filePropertiesGroup.Location = new System.Drawing.Point(304, 8);
			filePropertiesGroup.Name = "grpFileProp";
			filePropertiesGroup.Size = new System.Drawing.Size(472, 106);
			filePropertiesGroup.TabIndex = 19;
			filePropertiesGroup.TabStop = false;
			filePropertiesGroup.Text = "File Properties";
			// 
			// dateTakenPicker
			// 
			dateTakenPicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			dateTakenPicker.Location = new System.Drawing.Point(232, 64);
			dateTakenPicker.Name = "dtpPropTime";
			dateTakenPicker.ShowUpDown = true;
			dateTakenPicker.Size = new System.Drawing.Size(88, 20);
			dateTakenPicker.TabIndex = 25;
			// 
			// dateAddedPicker
			// 
			dateAddedPicker.CustomFormat = "";
			dateAddedPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dateAddedPicker.Location = new System.Drawing.Point(72, 64);
			dateAddedPicker.Name = "dtpPropDate";
			dateAddedPicker.Size = new System.Drawing.Size(96, 20);
			dateAddedPicker.TabIndex = 24;
			// 
			// runningTimeLabel
			// 
			runningTimeLabel.Location = new System.Drawing.Point(336, 44);
			runningTimeLabel.Name = "lblPropTime";
			runningTimeLabel.Size = new System.Drawing.Size(128, 16);
			runningTimeLabel.TabIndex = 23;
			runningTimeLabel.Text = "Running Time: 03:34:34";
			runningTimeLabel.Visible = false;
			// 
			// fileInfoLabel
			// 
			fileInfoLabel.Location = new System.Drawing.Point(336, 20);
			fileInfoLabel.Name = "lblPropSize";
			fileInfoLabel.Size = new System.Drawing.Size(128, 16);
			fileInfoLabel.TabIndex = 22;
			fileInfoLabel.Text = "File Size:";
			// 
			// applyPropertiesButton
			// 
			applyPropertiesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			applyPropertiesButton.Location = new System.Drawing.Point(400, 72);
			applyPropertiesButton.Name = "cmdProp";
			applyPropertiesButton.Size = new System.Drawing.Size(64, 24);
			applyPropertiesButton.TabIndex = 21;
			applyPropertiesButton.Text = "Apply";
			applyPropertiesButton.Click += new System.EventHandler(ApplyFileProperties);
			// 
			// fileNameBox
			// 
			fileNameBox.Location = new System.Drawing.Point(72, 40);
			fileNameBox.Name = "txtPropFile";
			fileNameBox.Size = new System.Drawing.Size(248, 20);
			fileNameBox.TabIndex = 20;
			fileNameBox.Text = "";
			// 
			// fileTitleBox
			// 
			fileTitleBox.Location = new System.Drawing.Point(72, 16);
			fileTitleBox.Name = "txtPropTitle";
			fileTitleBox.Size = new System.Drawing.Size(248, 20);
			fileTitleBox.TabIndex = 19;
			fileTitleBox.Text = "";
			// 
			// propTitleLabel
			// 
			propTitleLabel.Location = new System.Drawing.Point(8, 20);
			propTitleLabel.Name = "lblProp1";
			propTitleLabel.Size = new System.Drawing.Size(56, 16);
			propTitleLabel.TabIndex = 15;
			propTitleLabel.Text = "Title:";
			// 
			// propFileLabel
			// 
			propFileLabel.Location = new System.Drawing.Point(8, 44);
			propFileLabel.Name = "lblProp2";
			propFileLabel.Size = new System.Drawing.Size(56, 16);
			propFileLabel.TabIndex = 16;
			propFileLabel.Text = "Filename:";
			// 
			// propDateLabel
			// 
			propDateLabel.Location = new System.Drawing.Point(8, 68);
			propDateLabel.Name = "lblProp3";
			propDateLabel.Size = new System.Drawing.Size(56, 16);
			propDateLabel.TabIndex = 17;
			propDateLabel.Text = "Date:";
			// 
			// thumbnailFromFileButton
			// 
			thumbnailFromFileButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			thumbnailFromFileButton.Enabled = false;
			thumbnailFromFileButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			thumbnailFromFileButton.Location = new System.Drawing.Point(8, 64);
			thumbnailFromFileButton.Name = "cmdThmFile";
			thumbnailFromFileButton.Size = new System.Drawing.Size(112, 32);
			thumbnailFromFileButton.TabIndex = 14;
			thumbnailFromFileButton.Text = "Thumbnail from File";
			thumbnailFromFileButton.Click += new System.EventHandler(ThumbnailFromFile);
			// 
			// thumbnailFromVideoButton
			// 
			thumbnailFromVideoButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			thumbnailFromVideoButton.Enabled = false;
			thumbnailFromVideoButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			thumbnailFromVideoButton.Location = new System.Drawing.Point(8, 16);
			thumbnailFromVideoButton.Name = "cmdThmVid";
			thumbnailFromVideoButton.Size = new System.Drawing.Size(112, 32);
			thumbnailFromVideoButton.TabIndex = 13;
			thumbnailFromVideoButton.Text = "Thumbnail from Video";
			thumbnailFromVideoButton.Click += new System.EventHandler(ThumbnailFromVideo);
			// 
			// thumbnailBox
			// 
			thumbnailBox.Location = new System.Drawing.Point(144, 8);
			thumbnailBox.Name = "picThm";
			thumbnailBox.Size = new System.Drawing.Size(144, 104);
			thumbnailBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			thumbnailBox.TabIndex = 0;
			thumbnailBox.TabStop = false;
			// 
			// pspCopyPanel
			// 
			pspCopyPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				destFolderTypeBox,
				pspPicture,
				myPspLabel,
				destPathLabel,
				refreshPspButton,
				destFileList});
			pspCopyPanel.Location = new System.Drawing.Point(400, 0);
			pspCopyPanel.Name = "pnlPSPcopy";
			pspCopyPanel.Size = new System.Drawing.Size(392, 328);
			pspCopyPanel.TabIndex = 23;
			// 
			// destFolderTypeBox
			// 
			destFolderTypeBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			destFolderTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			destFolderTypeBox.Items.AddRange(new object[] {
				"SP Folder",
				"AVC Folder"});
			destFolderTypeBox.Location = new System.Drawing.Point(224, 8);
			destFolderTypeBox.Name = "cmbPSPcodec";
			destFolderTypeBox.Size = new System.Drawing.Size(88, 21);
			destFolderTypeBox.TabIndex = 22;
			destFolderTypeBox.SelectedIndexChanged += new System.EventHandler(DestFolderTypeChanged);
			// 
			// pspPicture
			// 
			pspPicture.Image = ((System.Drawing.Image)(resources.GetObject("picPSP.Image")));
			pspPicture.Location = new System.Drawing.Point(8, 6);
			pspPicture.Name = "picPSP";
			pspPicture.Size = new System.Drawing.Size(40, 40);
			pspPicture.TabIndex = 15;
			pspPicture.TabStop = false;
			// 
			// myPspLabel
			// 
			myPspLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			myPspLabel.Location = new System.Drawing.Point(48, 8);
			myPspLabel.Name = "lblMyPSP";
			myPspLabel.Size = new System.Drawing.Size(112, 24);
			myPspLabel.TabIndex = 18;
			myPspLabel.Text = "My PSP";
			// 
			// destPathLabel
			// 
			destPathLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			destPathLabel.Location = new System.Drawing.Point(56, 32);
			destPathLabel.Name = "lblDirPSP";
			destPathLabel.Size = new System.Drawing.Size(248, 16);
			destPathLabel.TabIndex = 19;
			// 
			// refreshPspButton
			// 
			refreshPspButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			refreshPspButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			refreshPspButton.Location = new System.Drawing.Point(320, 16);
			refreshPspButton.Name = "cmdRefreshPSP";
			refreshPspButton.Size = new System.Drawing.Size(72, 24);
			refreshPspButton.TabIndex = 21;
			refreshPspButton.Text = "Refresh";
			refreshPspButton.Click += new System.EventHandler(RefreshDestList);
			// 
			// destFileList
			// 
			destFileList.AllowDrop = true;
			destFileList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			destFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				pspFileColumn,
				pspSizeColumn,
				pspTitleColumn,
				pspDateColumn});
			destFileList.FullRowSelect = true;
			destFileList.Location = new System.Drawing.Point(0, 48);
			destFileList.Name = "lvPSPFiles";
			destFileList.Size = new System.Drawing.Size(392, 280);
			destFileList.TabIndex = 0;
			destFileList.View = System.Windows.Forms.View.Details;
			destFileList.MouseDown += new System.Windows.Forms.MouseEventHandler(DestListMouseDown);
			destFileList.DragDrop += new System.Windows.Forms.DragEventHandler(DestListDragDrop);
			destFileList.DragEnter += new System.Windows.Forms.DragEventHandler(DestListDragEnter);
			destFileList.MouseMove += new System.Windows.Forms.MouseEventHandler(DestListMouseMove);
			destFileList.SelectedIndexChanged += new System.EventHandler(DestListSelectionChanged);
			// 
			// pspFileColumn
			// 
			pspFileColumn.Text = "File";
			pspFileColumn.Width = 110;
			// 
			// pspSizeColumn
			// 
			pspSizeColumn.Text = "Size";
			pspSizeColumn.Width = 70;
			// 
			// pspTitleColumn
			// 
			pspTitleColumn.Text = "Title";
			pspTitleColumn.Width = 300;
			// 
			// pspDateColumn
			// 
			pspDateColumn.Text = "Creation Date";
			pspDateColumn.Width = 140;
			// 
			// pcCopyPanel
			// 
			pcCopyPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				sourceFolderTypeBox,
				myComputerList,
				pcPicture,
				myComputerPath,
				myComputerLabel,
				refreshPcButton});
			pcCopyPanel.Name = "pnlPCcopy";
			pcCopyPanel.Size = new System.Drawing.Size(392, 328);
			pcCopyPanel.TabIndex = 22;
			// 
			// sourceFolderTypeBox
			// 
			sourceFolderTypeBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			sourceFolderTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			sourceFolderTypeBox.Items.AddRange(new object[] {
				"SP Folder",
				"AVC Folder"});
			sourceFolderTypeBox.Location = new System.Drawing.Point(224, 8);
			sourceFolderTypeBox.Name = "cmbPCcodec";
			sourceFolderTypeBox.Size = new System.Drawing.Size(88, 21);
			sourceFolderTypeBox.TabIndex = 21;
			sourceFolderTypeBox.SelectedIndexChanged += new System.EventHandler(SourceFolderTypeChanged);
			// 
			// pcPicture
			// 
			pcPicture.Image = ((System.Drawing.Image)(resources.GetObject("picPC.Image")));
			pcPicture.Location = new System.Drawing.Point(8, 6);
			pcPicture.Name = "picPC";
			pcPicture.Size = new System.Drawing.Size(40, 40);
			pcPicture.TabIndex = 14;
			pcPicture.TabStop = false;
			// 
			// myComputerPath
			// 
			myComputerPath.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			myComputerPath.Location = new System.Drawing.Point(64, 32);
			myComputerPath.Name = "lblDirPC";
			myComputerPath.Size = new System.Drawing.Size(248, 16);
			myComputerPath.TabIndex = 17;
			// 
			// myComputerLabel
			// 
			myComputerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			myComputerLabel.Location = new System.Drawing.Point(56, 8);
			myComputerLabel.Name = "lblMyPC";
			myComputerLabel.Size = new System.Drawing.Size(112, 24);
			myComputerLabel.TabIndex = 16;
			myComputerLabel.Text = "My Computer";
			// 
			// refreshPcButton
			// 
			refreshPcButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			refreshPcButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			refreshPcButton.Location = new System.Drawing.Point(320, 16);
			refreshPcButton.Name = "cmdRefreshPC";
			refreshPcButton.Size = new System.Drawing.Size(72, 24);
			refreshPcButton.TabIndex = 20;
			refreshPcButton.Text = "Refresh";
			refreshPcButton.Click += new System.EventHandler(RefreshSourceList);
			// 
			// aboutPanel
			// 
			aboutPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			aboutPanel.BackColor = System.Drawing.Color.White;
			aboutPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				aboutGroup,
				donateGroup,
				castingPicture});
			aboutPanel.Location = new System.Drawing.Point(0, 60);
			aboutPanel.Name = "pnlAbout";
			aboutPanel.Size = new System.Drawing.Size(792, 470);
			aboutPanel.TabIndex = 6;
			// 
			// aboutGroup
			// 
			aboutGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
			aboutGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				trademarkLabel,
				copyrightLabel,
				creditsLabel,
				versionLabel,
				aboutIntroLabel});
			aboutGroup.Location = new System.Drawing.Point(400, 8);
			aboutGroup.Name = "grpAbout";
			aboutGroup.Size = new System.Drawing.Size(384, 224);
			aboutGroup.TabIndex = 2;
			aboutGroup.TabStop = false;
			aboutGroup.Text = "About";
			// 
			// trademarkLabel
			// 
			trademarkLabel.Location = new System.Drawing.Point(16, 184);
			trademarkLabel.Name = "lblAbout3";
			trademarkLabel.Size = new System.Drawing.Size(360, 16);
			trademarkLabel.TabIndex = 9;
			trademarkLabel.Text = "All trademarks and copyrights are owned by their respective owners";
			trademarkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// copyrightLabel
			// 
			copyrightLabel.BackColor = System.Drawing.Color.Transparent;
			copyrightLabel.Location = new System.Drawing.Point(16, 200);
			copyrightLabel.Name = "lblCopyright";
			copyrightLabel.Size = new System.Drawing.Size(360, 16);
			copyrightLabel.TabIndex = 8;
			copyrightLabel.Text = "© 2005 Zalnetra Holdings. All Rights Reserved. ";
			copyrightLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// creditsLabel
			// 
			creditsLabel.Location = new System.Drawing.Point(16, 80);
			creditsLabel.Name = "lblAbout2";
			creditsLabel.Size = new System.Drawing.Size(360, 72);
			creditsLabel.TabIndex = 2;
			creditsLabel.Text = "FFMPEG Team, MobileHackers, Alex Brandt, quillpine, OtterLamp";
			// 
			// versionLabel
			// 
			versionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			versionLabel.Location = new System.Drawing.Point(8, 16);
			versionLabel.Name = "lblVersion";
			versionLabel.Size = new System.Drawing.Size(368, 24);
			versionLabel.TabIndex = 1;
			versionLabel.Text = "Version";
			versionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// aboutIntroLabel
			// 
			aboutIntroLabel.Location = new System.Drawing.Point(16, 48);
			aboutIntroLabel.Name = "lblAbout1";
			aboutIntroLabel.Size = new System.Drawing.Size(360, 32);
			aboutIntroLabel.TabIndex = 0;
			aboutIntroLabel.Text = "PSP Video 9 was developed by Calrilin Talmevex. He'd like to thank following individuals/groups:";
			// 
			// donateGroup
			// 
			donateGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
			donateGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				donateLink,
				donateLabel});
			donateGroup.Location = new System.Drawing.Point(8, 8);
			donateGroup.Name = "grpDonate";
			donateGroup.Size = new System.Drawing.Size(384, 224);
			donateGroup.TabIndex = 1;
			donateGroup.TabStop = false;
			donateGroup.Text = "Donations";
			// 
			// donateLink
			// 
			donateLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			donateLink.Location = new System.Drawing.Point(8, 104);
			donateLink.Name = "llDonate1";
			donateLink.Size = new System.Drawing.Size(368, 32);
			donateLink.TabIndex = 1;
			donateLink.TabStop = true;
			donateLink.Text = "Click Here to Donate";
			donateLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			donateLink.VisitedLinkColor = System.Drawing.Color.Blue;
			donateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OpenDonatePage);
			// 
			// donateLabel
			// 
			donateLabel.Location = new System.Drawing.Point(16, 16);
			donateLabel.Name = "lblDonate1";
			donateLabel.Size = new System.Drawing.Size(360, 48);
			donateLabel.TabIndex = 0;
			donateLabel.Text = "PSP Video 9 is freeware. If you enjoy using PSP Video 9 and would like to help support its development, please consider making a donation.";
			// 
			// castingPicture
			// 
			castingPicture.Anchor = System.Windows.Forms.AnchorStyles.Top;
			castingPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			castingPicture.Image = ((System.Drawing.Image)(resources.GetObject("picZalnetra.Image")));
			castingPicture.Location = new System.Drawing.Point(8, 242);
			castingPicture.Name = "picZalnetra";
			castingPicture.Size = new System.Drawing.Size(776, 220);
			castingPicture.TabIndex = 0;
			castingPicture.TabStop = false;
			castingPicture.Click += new System.EventHandler(OpenCastingPage);
			// 
			// trayIcon
			// 
			trayIcon.ContextMenu = trayMenu;
			trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
			trayIcon.Text = "PSP Video 9";
			trayIcon.DoubleClick += new System.EventHandler(TrayIconDoubleClick);
			// 
			// trayMenu
			// 
			trayMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				openMenuItem,
				exitMenuItem});
			// 
			// openMenuItem
			// 
			openMenuItem.Index = 0;
			openMenuItem.Text = "Open PSP Video 9";
			openMenuItem.Click += new System.EventHandler(TrayMenuShowClick);
			// 
			// exitMenuItem
			// 
			exitMenuItem.Index = 1;
			exitMenuItem.Text = "Exit";
			exitMenuItem.Click += new System.EventHandler(ExitMenuClick);
			// 
			// MainForm
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			BackColor = System.Drawing.Color.White;
			ClientSize = new System.Drawing.Size(792, 530);
			Controls.AddRange(new System.Windows.Forms.Control[] {
				convertPanel,
				headerPanel,
				copyPanel,
				setupPanel,
				aboutPanel});
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "pspVideo9";
			Text = "PSP Video 9";
			Resize += new System.EventHandler(OnFormResize);
			Closing += new System.ComponentModel.CancelEventHandler(OnFormClosing);
			Load += new System.EventHandler(OnFormLoad);
			mainTabs.ResumeLayout(false);
			settingsTab.ResumeLayout(false);
			castingGroup.ResumeLayout(false);
			profilesTab.ResumeLayout(false);
			audioSettingsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(volumeTrack)).EndInit();
			videoSettingsGroup.ResumeLayout(false);
			cropGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(cropBottomBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cropRightBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cropTopBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cropLeftBox)).EndInit();
			pickerTab.ResumeLayout(false);
			profileAboutGroup.ResumeLayout(false);
			audioOptionsGroup.ResumeLayout(false);
			videoOptionsGroup.ResumeLayout(false);
			logTab.ResumeLayout(false);
			currentJobGroup.ResumeLayout(false);
			editJobGroup.ResumeLayout(false);
			headerPanel.ResumeLayout(false);
			convertPanel.ResumeLayout(false);
			queueGroup.ResumeLayout(false);
			setupPanel.ResumeLayout(false);
			copyPanel.ResumeLayout(false);
			copyTabs.ResumeLayout(false);
			copyMainTab.ResumeLayout(false);
			memoryStickGroup.ResumeLayout(false);
			fileInfoTab.ResumeLayout(false);
			filePropertiesGroup.ResumeLayout(false);
			pspCopyPanel.ResumeLayout(false);
			pcCopyPanel.ResumeLayout(false);
			aboutPanel.ResumeLayout(false);
			aboutGroup.ResumeLayout(false);
			donateGroup.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
