/*
 * Backs the main window's settings and file tabs. It checks profile and output fields, saves
 * settings and the startup entry, lists .mp4 files of a folder, shows drive usage as a pie chart,
 * and copies, moves or deletes videos together with their .THM thumbnails. SaveSettings runs
 * ValidateOutputSettings first and only then stores values and resets the timers. ValidateInputs
 * does the same checking for profile fields, and each check shows one warning and returns false.
 * RefreshFileList fills the computer list or the destination list with name, size, title and date
 * columns, and SourceListSelectionChanged reads those columns back into the detail fields. Every
 * size shown passes through FormatSize, so sizes appear in whole megabytes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.PieChart;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;
using MsvTagger;
using Shell32;

namespace pspVideo9
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        //--------------------------
        private void SetAdvancedVisible( bool e )
        {
            // The min/max rate inputs and their labels are shown or hidden together.
            // ValidateInputs parses those boxes only in "SP > A-VBR" mode, so their text matters
            // only in that mode.
            minRateLabel.Visible = e;
            infoLabel.Visible = e;
            minRateBox.Visible = e;
            maxRateBox.Visible = e;
            // Hidden min and max rates are reset to "0" so that no stale values are used.
            if ( !e )
            {
                minRateBox.Text = "0";
            }
            if ( !e )
            {
                maxRateBox.Text = "0";
            }
        }
        //--------------------------
        private bool ValidateInputs(  )
        {
            // Checks run in order and stop at the first failure. Each one shows its own localized
            // warning and returns false, so the user sees one problem at a time.
            if ( profileNameBox.Text == "" )
            {
                MessageBox.Show( GetText( "proMsgBoxText3" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            // Only the length of the resolution text is limited, to seven characters such as
            // "480x272". Its form is not parsed here.
            if ( resolutionBox.Text.Length > 7 )
            {
                MessageBox.Show( GetText( "proMsgBoxText4" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            // The frame rate must end in " fps". Those four characters are cut off and the rest
            // must parse as a number in invariant culture, so "29.97 fps" passes with a dot as the
            // separator whatever the user's locale.
            if ( !fpsBox.Text.EndsWith( " fps" ) )
            {
                MessageBox.Show( GetText( "proMsgBoxText5" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                Double.Parse( fpsBox.Text.Substring( 0, fpsBox.Text.Length - 4 ), CultureInfo.InvariantCulture );
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText6" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            // In FQ-VBR modes the bitrate box holds a bare integer, which is checked further down.
            // In every other mode it must read like "768 kbps", and the five-character suffix is
            // stripped before parsing.
            if ( !modeCombo.Text.EndsWith( "FQ-VBR" ) && !videoBitrateCombo.Text.EndsWith( " kbps" ) )
            {
                MessageBox.Show( GetText( "proMsgBoxText7" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                if ( !modeCombo.Text.EndsWith( "FQ-VBR" ) )
                {
                    Int32.Parse( videoBitrateCombo.Text.Substring( 0, videoBitrateCombo.Text.Length - 5 ) );
                }
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText8" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                // Min and max rates are checked as integers only for "SP > A-VBR".
                if ( modeCombo.Text == "SP > A-VBR" )
                {
                    Int32.Parse( minRateBox.Text );
                }
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText9" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                if ( modeCombo.Text == "SP > A-VBR" )
                {
                    Int32.Parse( maxRateBox.Text );
                }
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText10" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                if ( modeCombo.Text.EndsWith( "FQ-VBR" ) )
                {
                    Int32.Parse( videoBitrateCombo.Text );
                }
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText11" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            // Audio bitrate takes the same " kbps" form, so "128 kbps" gives 128.
            if ( !profileAudioBitrateBox.Text.EndsWith( " kbps" ) )
            {
                MessageBox.Show( GetText( "proMsgBoxText12" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                Int32.Parse( profileAudioBitrateBox.Text.Substring( 0, profileAudioBitrateBox.Text.Length - 5 ) );
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText13" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            if ( !sampleRateBox.Text.EndsWith( " Hz" ) )
            {
                MessageBox.Show( GetText( "proMsgBoxText14" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                Int32.Parse( sampleRateBox.Text.Substring( 0, sampleRateBox.Text.Length - 4 ) );
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText15" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            // Volume is a whole percentage such as "100%", and only the trailing "%" is stripped
            // before parsing.
            if ( !volumeBox.Text.EndsWith( "%" ) )
            {
                MessageBox.Show( GetText( "proMsgBoxText16" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            try
            {
                Int32.Parse( volumeBox.Text.Substring( 0, volumeBox.Text.Length - 1 ) );
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "proMsgBoxText17" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            // Crop amounts must be even: a value that leaves remainder 1 after division by 2, such
            // as 3, is rejected. Each edge has its own message.
            if ( cropTopBox.Value % 2 == 1 )
            {
                MessageBox.Show( GetText( "proMsgBoxText18" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            if ( cropBottomBox.Value % 2 == 1 )
            {
                MessageBox.Show( GetText( "proMsgBoxText19" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            if ( cropLeftBox.Value % 2 == 1 )
            {
                MessageBox.Show( GetText( "proMsgBoxText20" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            if ( cropRightBox.Value % 2 == 1 )
            {
                MessageBox.Show( GetText( "proMsgBoxText21" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }
            // An empty AviSynth path is allowed, but a non-empty one must name an existing file.
            if ( avisynthPathBox.Text != "" && !File.Exists( avisynthPathBox.Text ) )
            {
                MessageBox.Show( GetText( "proMsgBoxText22" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                return false;
            }

            return true;
        }
        //--------------------------
        private void SaveSettings( object sender, System.EventArgs e )
        {
            // Nothing is stored unless the output settings pass. ValidateOutputSettings may
            // already have restored fields or created folders by the time it returns.
            if ( !ValidateOutputSettings() )
            {
                return;
            }
            String g, h;
            RunKeyRegistry r;
            RunKeyRegistry rc;
            try
            {
                // A changed language only triggers a warning here; the new value is still saved
                // below.
                if ( this.settings.GetLang() != languageBox.Text )
                {
                    MessageBox.Show( GetText( "setMsgBoxText1" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }
                // Window geometry is packed as "top,left,width,height", e.g. "100,50,800,600". The
                // eleven column widths use the same comma-separated form in a fixed order: queue
                // columns, then the PC list, then the PSP list.
                g = Top + "," + Left + "," + Width + "," + Height;
                h = queueFileColumn.Width + "," + queueTitleColumn.Width + "," + queueProfileColumn.Width + "," + pcFileColumn.Width + "," + pcSizeColumn.Width + "," + pcTitleColumn.Width + "," + pcDateColumn.Width + "," + pspFileColumn.Width + "," + pspSizeColumn.Width + "," + pspTitleColumn.Width + "," + pspDateColumn.Width;
                // The argument order must match SetValues. The settings object is updated in
                // memory first, then written by SaveToFolder into the program's startup folder.
                settings.SetValues( sourcePathBox.Text, transcodeProfileCombo.Text, videoNumberBox.Text, pspDriveCombo.Text, autoCopyCheck.Checked, autoCopyFolderBox.Text, autoQueueCheck.Checked, minutesOldBox.Text, autoQueueFolderBox.Text, pspPathBox.Text, g, h, languageBox.Text, copyFolderCombo.Text );
                Settings.SaveToFolder( Application.StartupPath, this.settings );
                // After saving, the controls that mirror settings are updated: the path labels
                // from the boxes, and both profile pickers from the stored default profile.
                myComputerPath.Text = sourcePathBox.Text;
                destPathLabel.Text = pspDriveCombo.Text;
                pspProfileCombo.Text = this.settings.GetDefaultProfile();
                profileSelector.Text = this.settings.GetDefaultProfile();
                // Stored times are in minutes and timers take milliseconds, so "5" gives 5 * 60 *
                // 1000 = 300000. An empty value leaves the interval as it was.
                if ( this.settings.GetAutoQTime() != "" )
                {
                    this.queueTimer.Interval = Int32.Parse( this.settings.GetAutoQTime() ) * 60 * 1000;
                    // A tick that found no folder yet stopped the timer: a ticked box runs it again.
                    this.queueTimer.Enabled = this.autoQueueCheck.Checked;
                }
                // The copy timer gets its interval the same way, but its Enabled state is not
                // changed here.
                if ( this.settings.GetAutoCTime() != "" )
                {
                    this.copyTimer.Interval = Int32.Parse( this.settings.GetAutoCTime() ) * 60 * 1000;
                }
            }
            catch( Exception err )
            {
                // Any failure above, including a bad number in the timer values, shows the
                // exception text after the localized message. The startup entry below is still
                // updated after such a failure.
                MessageBox.Show( GetText( "setMsgBoxText2" ) + err, "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            // The startup entry is written or removed on every save. It runs the program's exe
            // from its startup folder with the -t argument.
            if ( this.startupCheck.Checked )
            {//自動登録をチェック
                r = new RunKeyRegistry();
                r.WriteValue( "PSPVideo9", Application.StartupPath + "\\pspvideo9.exe -t" );
            }
            else
            {//自動登録のチェックを外した
                rc = new RunKeyRegistry();
                rc.DeleteValue( "PSPVideo9" );
            }
        }
        //--------------------------
        private void BrowseFolder( object sender, System.EventArgs i )
        {
            // Opens the shell folder picker with no owner window and options 0. Missing.Value
            // leaves out the optional root folder argument.
            Shell32.ShellClass shellObject = new Shell32.ShellClass();
            const int hwnd = 0;		//dialog box handle
            const string title = "Select a directory.";	//instructions in the box
            const int rootDir = 0;
            object rootFolder = Missing.Value;	//starting point
            Shell32.Folder2 selectedFolder = (Shell32.Folder2)shellObject.BrowseForFolder(hwnd, title, rootDir, rootFolder);
            // A cancelled dialog returns null and leaves the source path unchanged.
            if( selectedFolder == null )
            {
                return;
            }
            sourcePathBox.Text = selectedFolder.Self.Path;
        }
        //--------------------------
        private void OpenOptions( object sender, System.EventArgs i )
        {
            // The options window is shown modelessly with this form and the shared data object, so
            // the main window stays usable while it is open.
            OptionsForm c = new OptionsForm( this, sharedData );
            c.Show();
        }
        //--------------------------
        private void ClearLog( object sender, System.EventArgs i )
        {
            logBox.Text = "";
        }
        //--------------------------
        public void SetOutputFolder( string folder )
        {
            // This method is public so other forms can call it. The label copy matters because
            // UpdateDiskUsage reads destPathLabel, not the combo.
            pspDriveCombo.Text = folder;
            destPathLabel.Text = pspDriveCombo.Text;
            this.settings.SetPspDir( folder );
        }
        //--------------------------
        private bool ValidateOutputSettings()
        {
            // Unlike ValidateInputs, most failures here repair the field by reloading the stored
            // value before returning false, so the next save attempt starts from the last good
            // value.
            int t = 0;

            // A missing source folder is created rather than rejected; only a failed creation
            // stops the save.
            if ( !Directory.Exists( sourcePathBox.Text ) )
            {
                try
                {
                    Directory.CreateDirectory( sourcePathBox.Text );
                }
                catch( Exception )
                {
                    MessageBox.Show( GetText( "setMsgBoxText3" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                    return false;
                }
            }
            try
            {
                // The video number must be an integer of at least 10001. A lower value is thrown
                // into the same catch as a parse error, so "10000" fails and the box reverts to
                // the stored number.
                t = Int32.Parse( videoNumberBox.Text );
                if ( t < 10001 )
                {
                    throw new Exception();
                }
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "setMsgBoxText4" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                videoNumberBox.Text = settings.GetVideoNumber();
                return false;
            }
            try
            {
                // Auto-copy and auto-queue minute values are parsed only when their box is ticked,
                // so text in an unticked field is not checked.
                if ( autoCopyCheck.Checked )
                {
                    t = Int32.Parse( autoCopyFolderBox.Text );
                }
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "setMsgBoxText5" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                autoCopyFolderBox.Text = settings.GetAutoCTime();
                // If there is no stored value to fall back on, the feature is unticked, so the
                // next attempt skips this check.
                if ( autoCopyFolderBox.Text == "" )
                {
                    autoCopyCheck.Checked = false;
                }
                return false;
            }
            try
            {
                if ( autoQueueCheck.Checked )
                {
                    t = Int32.Parse( minutesOldBox.Text );
                }
            }
            catch( Exception )
            {
                MessageBox.Show( GetText( "setMsgBoxText6" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                minutesOldBox.Text = settings.GetAutoQTime();
                if ( minutesOldBox.Text == "" )
                {
                    autoQueueCheck.Checked = false;
                }
                return false;
            }
            // The auto-queue folder is created on demand, but only while auto-queue is ticked.
            if ( !Directory.Exists( autoQueueFolderBox.Text ) && autoQueueCheck.Checked )
            {
                try
                {
                    Directory.CreateDirectory( autoQueueFolderBox.Text );
                }
                catch( Exception )
                {
                    MessageBox.Show( GetText( "setMsgBoxText7" ), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );

                    return false;
                }
            }
            return true;
        }

        //--------------------------
        private void RefreshFileList( int i, string e )
        {//0, 1
            // i picks the target list: 0 for the computer list, 1 for the destination list. Any
            // other value returns before anything is touched. The four cells are name, size, title
            // and date.
            string[] str = new string[ 4 ] { "", "", "", "" };
            try
            {
                if ( i == 0 )
                {
                    // The list is emptied first, so a folder that is missing or fails to read
                    // leaves it blank.
                    myComputerList.Items.Clear();
                }
                else if ( i == 1 )
                {
                    destFileList.Items.Clear();
                }
                else
                {
                    return;
                }
                if ( !Directory.Exists( e ) )
                {
                    // The two lists report a missing folder differently: the computer list names
                    // the folder, while the destination list shows a titled warning.
                    if ( i == 0 )
                    {
                        MessageBox.Show( GetText( "copyMsgText1" ) + e + GetText( "copyMsgText2" ) );
                    }
                    if ( i == 1 )
                    {
                        MessageBox.Show( GetText( "copyMsgBoxText1" ), GetText( "copyMsgBoxTitle1" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    }
                    return;
                }
                string[] fList = Directory.GetFiles( e );
                string s = "";
                DateTime ent;
                long filesize = 0;
                foreach( string file in fList )
                {
                    s = file;
                    // Only names ending in "mp4", in any case, are listed. Their .THM partners and
                    // all other files are skipped.
                    if ( s.ToLower().EndsWith( "mp4" ) )
                    {
                        FileInfo fi = new FileInfo( s );
                        filesize = fi.Length;
                        ent = fi.CreationTime;

                        str[ 0 ] = GetFileName( s );
                        str[ 1 ] = FormatSize( filesize );
                        // A file the running encoder is writing gets the TRANSCODING label and is
                        // not opened for tags. This applies only while something is queued or a
                        // queue mode is active, and an encoder exists.
                        if ( ( queuedAnything || queueMode != 0 ) && Encoder != null && str[ 0 ] == Encoder.GetOutputFileName() )
                        {
                            str[ 2 ] = "TRANSCODING";
                        }
                        else
                        {
                            try
                            {
                                // Tag reading has two layers. The inner catches turn a missing or
                                // unreadable title into an upper-cased message in angle brackets,
                                // and a failure to open the file falls to the outer catch as FILE
                                // IN USE. The finally block disposes the tagger once it has been
                                // opened.
                                MsvTagger.MsvTags tagAll = new MsvTagger.MsvTags( s );
                                try
                                {
                                    str[ 2 ] = tagAll.GetTagTitle();
                                }
                                catch( MsvTagger.MsvTagNotFoundException notFound )
                                {
                                    str[ 2 ] = "<" + notFound.Message.ToUpper() + ">";
                                }
                                catch( Exception ex )
                                {
                                    str[ 2 ] = "<" + ex.Message.ToUpper() + ">";
                                }
                                finally
                                {
                                    tagAll.Dispose();
                                }
                            }
                            catch( Exception )
                            {
                                str[ 2 ] = "FILE IN USE";
                            }
                        }
                        if ( !TimeZone.CurrentTimeZone.IsDaylightSavingTime( ent ) )
                        {
                            str[ 3 ] = FormatDateTime( ent.AddHours( 1 ) );
                        }
                        else
                        {
                            str[ 3 ] = FormatDateTime( ent );
                        }
                        // The same four-element array is reused for every file. Each entry is
                        // overwritten before the item is built, and the item makes its own
                        // subitems from the strings.
                        ListViewItem item = new ListViewItem( str, 0 );

                        if ( i == 0 )
                        {
                            myComputerList.Items.Add( item );
                        }
                        if ( i == 1 )
                        {
                            destFileList.Items.Add( item );
                        }
                    }
                }
            }
            catch( System.IO.IOException ex )
            {
                // Errors are reported by kind with the exception text appended. Items added before
                // the error stay in the list.
                MessageBox.Show( GetText( "copyMsgBoxText2" ) + "\n" + ex );
            }
            catch( UnauthorizedAccessException denied )
            {
                MessageBox.Show( GetText( "copyMsgBoxText3" ) + "\n" + denied );
            }
            catch( Exception err )
            {
                MessageBox.Show( GetText( "copyMsgBoxText4" ) + ": " + err );
            }
        }
        //--------------------------
        private string GetFileName( string k )
        {
            // Splits on both kinds of separator and returns the last piece, so "E:\MP_ROOT\a.MP4"
            // gives "a.MP4". A path ending in a separator gives an empty string.
            string t = k;
            string[] l;
            char[] m = { '\\', '/' };
            l = t.Split( m );
            int length;
            length = l.Length;
            return l[ length - 1 ];
        }
        //--------------------------
        private string FormatDateTime( DateTime k )
        {
            string ret = "";

            // Uses the current culture's short date and short time patterns, joined by one space.
            ret = k.ToShortDateString().ToString() + " " + k.ToShortTimeString().ToString();
            return ret;
        }
        //--------------------------
        private string FormatSize( long k )
        {
            string ret = "";
            // A new NumberFormatInfo uses invariant formats, so "n" groups thousands with commas
            // and keeps two decimals, which the Replace calls then drop.
            NumberFormatInfo j = new NumberFormatInfo();
            long l, m;

            // Anything below 1024 bytes is shown as "0" when empty and "1" otherwise.
            if ( k < 1024 )
            {
                if ( k == 0 )
                {
                    ret = "0";
                }
                else
                {
                    ret = "1";
                }
            }
            else
            {
                // The value returned is the whole number of megabytes, k / 1024 / 1024 truncated.
                // For example, 1572864000 bytes gives 1500, formatted "1,500.00", trimmed to
                // "1,500", then " MB" is appended.
                l = k / 1024;
                ret = l.ToString( "n", j );
                ret = ret.Replace( ".00", "" );
                m = l / 1024;
                ret = m.ToString( "n", j );
                ret = ret.Replace( ".00", "" );
            }
            return ret + " MB";
        }
        //--------------------------
        private void UpdateDiskUsage()
        {
            // Nothing happens when the destination folder is missing, so the labels and chart keep
            // their previous values.
            if ( Directory.Exists( destPathLabel.Text ) )
            {
                // The first two characters are taken as the drive, e.g. "E:" from "E:\MP_ROOT", so
                // the folder must start with a drive letter.
                string drive = destPathLabel.Text.Substring( 0, 2 );
                ulong HardDiskFreeSpace = 0, driveTotal = 0;
                ulong totalFree = 0;
                // The first output is used as free space and the second as the drive's total size;
                // the third is not read.
                GetDiskFreeSpaceEx( drive, out HardDiskFreeSpace, out driveTotal, out totalFree );
                freeSpaceLabel.Text = GetText( "msTitle3" ) + ": " + FormatSize( (long)HardDiskFreeSpace );
                totalSpaceLabel.Text = GetText( "msTitle4" ) + ": " + FormatSize( (long)driveTotal );
                // Only the MP_ROOT folder at the drive root counts as video space, whatever folder
                // the label shows; a drive without one has none.
                long folderSize = Directory.Exists( drive + "\\MP_ROOT" ) ? GetDirectorySize( drive + "\\MP_ROOT" ) : 0;
                movieFilesLabel.Text = GetText( "msTitle1" ) + ": " + FormatSize( folderSize );
                // Other files are the used space minus the video folder. On a 1000 MB drive with
                // 400 MB free and 250 MB of videos, other is 350 MB.
                long otherSize = (long)( driveTotal - HardDiskFreeSpace ) - folderSize;
                otherFilesLabel.Text = GetText( "msTitle2" ) + ": " + FormatSize( otherSize );
                decimal dm, df, dt;
                // These are the chart percentages. Total minus video minus other equals the free
                // space, so with the numbers above the slices are 40, 25 and 35. The order free,
                // video, other must match the colors, displacements and tooltips below.
                dm = ( ( decimal )driveTotal - ( decimal )folderSize - ( decimal )otherSize ) / driveTotal * 100;
                df = ( decimal )folderSize / driveTotal * 100;
                dt = ( decimal )otherSize / driveTotal * 100;
                pieChart.Values = new decimal[ 3 ] { dm, df, dt };
                pieChart.Colors = new Color[ 3 ] { Color.DodgerBlue, Color.IndianRed, Color.DeepSkyBlue };
                pieChart.SliceRelativeDisplacements = new float[ 3 ] { .05f, .2f, .05f };
                pieChart.ToolTips = new string[ 3 ] { GetText( "msTitle3" ), GetText( "msTitle1" ), GetText( "msTitle2" ) };
                pieChart.LeftMargin = 1;
                pieChart.RightMargin = 1;
                pieChart.TopMargin = 10;
                pieChart.BottomMargin = 1;
                pieChart.SliceRelativeHeight = .25f;
                pieChart.InitialAngle = -90;
                pieChart.ShadowStyle = ShadowStyle.GradualShadow;
                pieChart.EdgeLineWidth = 1.0f;
            }
        }

        //--------------------------
        private long GetDirectorySize( string path )
        {
            // Sums the lengths of all files in the folder and, by recursion, in every subfolder.
            long e = 0;
            DirectoryInfo f = new DirectoryInfo( path );

            foreach( FileInfo g in f.GetFiles() )
            {
                e += g.Length;
            }
            foreach( DirectoryInfo g in f.GetDirectories() )
            {
                e += GetDirectorySize( g.FullName );
            }
            return e;
        }
        //--------------------------
        private void CopyOrMoveSelected( int i, ListView e, string t, string g )
        {
            int a;
            // i selects the action: 0 copy, 1 move, 2 delete; any other value returns at once. t
            // is the folder of the listed files, and g is the destination folder, which delete
            // does not use.
            if ( !( i >= 0 && i <= 2 ) )//0,1,2
            {
                return;
            }
            FileCopyJob ca = new FileCopyJob();
            ArrayList fn = new ArrayList();
            ArrayList sfn = new ArrayList();
            string thumbnail = "";
            for( a = 0;a < e.SelectedItems.Count;a++ )
            {
                // Source and destination lists are kept parallel: each video and, when present,
                // its .THM partner go into both at the same index. Delete fills only the source
                // list.
                fn.Add( t + "\\" + e.SelectedItems[ a ].Text );
                if ( i <= 1 )
                {
                    sfn.Add( g + "\\" + e.SelectedItems[ a ].Text );
                }
                // The thumbnail name replaces the last four characters, so "CLIP.MP4" becomes
                // "CLIP.THM".
                thumbnail = e.SelectedItems[ a ].Text.Substring( 0, e.SelectedItems[ a ].Text.Length - 4 ) + ".THM";
                if ( File.Exists( t + "\\" + thumbnail ) )
                {
                    fn.Add( t + "\\" + thumbnail );
                    if ( i <= 1 )
                    {
                        sfn.Add( g + "\\" + thumbnail );
                    }
                }
            }
            string[] ioa = new string[ fn.Count ];
            string[] iob = new string[ sfn.Count ];
            fn.CopyTo( ioa, 0 );
            sfn.CopyTo( iob, 0 );
            if ( i == 0 )//copy
            {
                ca.Operation = FileCopyJob.FileOperation.Copy;
            }
            if ( i == 1 )//move
            {
                ca.Operation = FileCopyJob.FileOperation.Move;
            }
            if ( i == 2 )//delete
            {
                ca.Operation = FileCopyJob.FileOperation.Delete;
            }
            ca.OwnerWindow = this.Handle;
            ca.SourceFiles = ioa;
            if ( i <= 1 )
            {
                ca.DestFiles = iob;
            }
            // A false result shows a warning whose text depends on the action; success shows
            // nothing.
            bool ef = ca.Execute();
            string ad = "";
            if ( i == 0 )
            {
                ad = GetText( "copyMsgText3" );
            }
            if ( i == 1 )
            {
                ad = GetText( "copyMsgText4" );
            }
            if ( i == 2 )
            {
                ad = GetText( "copyMsgText5" );
            }
            if ( !ef )
            {
                MessageBox.Show( ad, "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }
        //--------------------------
        private void CopyFileWithThumb( string ca, string fn, string sfn )
        {
            // Both names are joined to the one folder ca, so this renames fn to sfn inside that
            // folder and takes the matching .THM file along. ca is joined without a separator, so
            // it must end in one. For example, ca "E:\VIDEO\" with "a.MP4" and "b.MP4" moves a.MP4
            // and a.THM to b.MP4 and b.THM.
            FileCopyJob mv = new FileCopyJob();
            string[] ioa, iob;
            // The arrays have two slots only when the thumbnail exists, and ioa.Length then
            // decides whether the second pair is filled.
            if ( File.Exists( ca + fn.Substring( 0, fn.Length - 4 ) + ".THM" ) )
            {
                ioa = new string[ 2 ];
                iob = new string[ 2 ];
            }
            else
            {
                ioa = new string[ 1 ];
                iob = new string[ 1 ];
            }

            ioa[ 0 ] = ca + fn;
            iob[ 0 ] = ca + sfn;
            if ( ioa.Length == 2 )
            {
                ioa[ 1 ] = ca + fn.Substring( 0, fn.Length - 4 ) + ".THM";
                iob[ 1 ] = ca + sfn.Substring( 0, sfn.Length - 4 ) + ".THM";
            }
            // The operation is always Move, and a failure reuses the move warning text.
            mv.Operation = FileCopyJob.FileOperation.Move;//move fixed
            mv.OwnerWindow = this.Handle;
            mv.SourceFiles = ioa;
            mv.DestFiles = iob;
            bool moved = mv.Execute();
            string message = GetText( "copyMsgText4" );
            if ( !moved )
            {
                MessageBox.Show( message, "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }
        //--------------------------
        private void SourceListSelectionChanged( object a, System.EventArgs b )
        {
            // With nothing selected the method returns, leaving the buttons and details as they
            // were.
            if ( myComputerList.SelectedItems.Count == 0 )
            {
                return;
            }
            if ( myComputerList.SelectedItems.Count > 0 )
            {
                // The destination list's selection is cleared, so the buttons set below apply to
                // this list alone.
                destFileList.SelectedItems.Clear();
            }
            playButton.Enabled = true;
            deleteVideoButton.Enabled = true;
            copyToPspButton.Enabled = true;
            moveToPspButton.Enabled = true;
            copyToPcButton.Enabled = false;
            moveToPcButton.Enabled = false;
            thumbnailFromVideoButton.Enabled = true;
            thumbnailFromFileButton.Enabled = true;

            // Only the first selected item drives the detail view. Its thumbnail name swaps the
            // last three characters for "THM", e.g. "CLIP.MP4" becomes "CLIP.THM". When no such
            // file exists, nothumb.gif from the program folder is shown.
            string thumbnail = myComputerList.SelectedItems[ 0 ].Text.Substring( 0, myComputerList.SelectedItems[ 0 ].Text.Length - 3 ) + "THM";
            string picture = Application.StartupPath + "\\nothumb.gif";
            if ( File.Exists( myComputerPath.Text + "\\" + thumbnail ) )
            {
                picture = myComputerPath.Text + "\\" + thumbnail;
            }
            LoadThumbnail( picture );
            // The title comes from the third column that RefreshFileList filled, so it may be a
            // placeholder such as TRANSCODING or FILE IN USE.
            fileTitleBox.Text = myComputerList.SelectedItems[ 0 ].SubItems[ 2 ].Text;
            fileNameBox.Text = myComputerList.SelectedItems[ 0 ].Text;
            // The file is looked up under myComputerPath, which SaveSettings copies from the
            // source path box.
            FileInfo info = new FileInfo( myComputerPath.Text + "\\" + myComputerList.SelectedItems[ 0 ].Text );
            // Both date pickers get the file's creation time.
            dateAddedPicker.Value = info.CreationTime;
            dateTakenPicker.Value = info.CreationTime;
            fileInfoLabel.Text = GetText( "copyText4" ) + ": " + FormatSize( info.Length );
        }
    }
}
