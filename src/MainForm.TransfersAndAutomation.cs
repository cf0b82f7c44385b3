/*
 * Manages the form's two file lists (the local "My Computer" folder and the destination folder):
 * it enables buttons to match the selection and copies, moves or deletes selected files by button
 * or by drag and drop. It also runs the timer-driven automation and fills the profile quality
 * labels. Each transfer calls CopyOrMoveSelected with a mode number, then RefreshFileList for each
 * changed list (0 is the local list, 1 the destination) and UpdateDiskUsage whenever the
 * destination changed. Two drag flags are armed by a mouse press and cleared by any drop, and a
 * drag can start only while its flag is armed. queueTimer scans a watched folder for recent videos
 * to queue or convert, and copyTimer retries the moves held in pendingCopyList once the
 * destination has room.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using System.Diagnostics;
using System.IO;

using System.Xml.XPath;

using Microsoft.Win32;


namespace pspVideo9
{
  public partial class MainForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Runs when the destination list's selection changes. It shows the first selected file's
    /// thumbnail, title, name, date and size, and sets the buttons for files that can only go back
    /// to the local folder or be deleted.
    /// </summary>
    private void DestListSelectionChanged(object sender, System.EventArgs e)
    {
      if (destFileList.SelectedItems.Count == 0)
        return;

      // Clearing the other list means only one list ever holds a selection, which
      // DeleteSelectedFiles relies on to decide which folder to delete from.
      if (destFileList.SelectedItems.Count > 0)
        myComputerList.SelectedItems.Clear();
      
      // Playing, sending to the destination and making thumbnails apply only to local files, so
      // only delete and the two transfers back to the local folder stay on.
      playButton.Enabled = false;
      deleteVideoButton.Enabled = true;
      copyToPspButton.Enabled = false;
      moveToPspButton.Enabled = false;
      copyToPcButton.Enabled = true;
      moveToPcButton.Enabled = true;
      thumbnailFromVideoButton.Enabled = false;
      thumbnailFromFileButton.Enabled = false;

      // Picture
      // Swaps the last three characters of the name for "THM", so "CLIP0001.MP4" looks for
      // "CLIP0001.THM". Names shorter than three characters throw here.
      string pn = destFileList.SelectedItems[0].Text.Substring(0, destFileList.SelectedItems[0].Text.Length-3) + "THM";
      if (File.Exists(destPathLabel.Text + "\\" + pn))
        LoadThumbnail(destPathLabel.Text + "\\" + pn);
      else
        LoadThumbnail(Application.StartupPath + "\\nothumb.gif");

      // Sub-item 2 is the title column, so RefreshFileList must fill at least three columns
      // for each item.
      fileTitleBox.Text = destFileList.SelectedItems[0].SubItems[2].Text;
      fileNameBox.Text = destFileList.SelectedItems[0].Text;

      FileInfo fInfo = new FileInfo(destPathLabel.Text + "\\" + destFileList.SelectedItems[0].Text);

      // The file's creation time is the only date read, so both pickers show the same value.
      dateAddedPicker.Value = fInfo.CreationTime;
      dateTakenPicker.Value = fInfo.CreationTime;
      // FormatSize gets the byte count from FileInfo.Length, which reads the file on disk at the
      // moment of selection.
      fileInfoLabel.Text = GetText("copyText4") + ": " + FormatSize(fInfo.Length);
    }

    private void RefreshSourceList(object sender, System.EventArgs e)
    {
      RefreshFileList(0, myComputerPath.Text);
    }

    /// <summary>
    /// UpdateDiskUsage runs only here and after destination changes, because only the destination's
    /// free space is shown.
    /// </summary>
    private void RefreshDestList(object sender, System.EventArgs e)
    {
      RefreshFileList(1, destPathLabel.Text);
      UpdateDiskUsage();
    }

    /// <summary>
    /// Opens the one selected local file. With none or several selected it turns off the play
    /// button and does nothing else.
    /// </summary>
    private void PlaySelectedFile(object sender, EventArgs e)
    {
      if (myComputerList.SelectedItems.Count != 1)
      {
        playButton.Enabled = false;
        return;
      }
      // Only the file name is given, with the source folder as working directory, so the shell
      // resolves the name there and opens it with whatever program the system links to its type.
      Process Proc = new Process();
      Proc.StartInfo.FileName = myComputerList.SelectedItems[0].Text;
      Proc.StartInfo.WorkingDirectory = myComputerPath.Text;

      try
      {
        Proc.Start();         
      }
      catch (Exception ex)
      {
        MessageBox.Show("Error: " + ex.Message, "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

    }

    /// <summary>
    /// Deletes the selection of whichever list holds one. Mode 2 of CopyOrMoveSelected is the
    /// delete, so no destination is passed.
    /// </summary>
    private void DeleteSelectedFiles(object sender, EventArgs e)
    {
      // The two branches need exactly one list with a selection. If both or neither have one,
      // nothing is deleted, but the buttons are still turned off.
      if (destFileList.SelectedItems.Count == 0 && myComputerList.SelectedItems.Count != 0)
      {
        CopyOrMoveSelected(2, myComputerList, myComputerPath.Text, "");
        RefreshFileList(0, myComputerPath.Text);
      }
      else if (destFileList.SelectedItems.Count != 0 && myComputerList.SelectedItems.Count == 0)
      {
        CopyOrMoveSelected(2, destFileList, destPathLabel.Text, "");
        RefreshFileList(1, destPathLabel.Text);
        UpdateDiskUsage();
      }
      // After a delete the selection points at files that are gone, so every transfer button is
      // turned off until a new selection turns them back on.
      SetTransferButtonsEnabled(false);
    }

    /// <summary>
    /// A copy leaves the source unchanged, so only the destination list and its disk usage are
    /// refreshed.
    /// </summary>
    private void CopySourceToDest(object sender, System.EventArgs e)
    {
      CopyOrMoveSelected(0, myComputerList, myComputerPath.Text, destPathLabel.Text);
      
      RefreshFileList(1, destPathLabel.Text);
      UpdateDiskUsage();
    }

    /// <summary>
    /// A move changes both folders, so both lists are refreshed. The buttons are turned off because
    /// the moved selection no longer exists.
    /// </summary>
    private void MoveSourceToDest(object sender, System.EventArgs e)
    {
      CopyOrMoveSelected(1, myComputerList, myComputerPath.Text, destPathLabel.Text);
      
      RefreshFileList(0, myComputerPath.Text);
      RefreshFileList(1, destPathLabel.Text);
      UpdateDiskUsage();
      SetTransferButtonsEnabled(false);
    }

    private void CopyDestToSource(object sender, System.EventArgs e)
    {
      CopyOrMoveSelected(0, destFileList, destPathLabel.Text, myComputerPath.Text);
      RefreshFileList(0, myComputerPath.Text);
    }

    private void MoveDestToSource(object sender, System.EventArgs e)
    {
      CopyOrMoveSelected(1, destFileList, destPathLabel.Text, myComputerPath.Text);
      RefreshFileList(0, myComputerPath.Text);
      RefreshFileList(1, destPathLabel.Text);
      UpdateDiskUsage();
      SetTransferButtonsEnabled(false);
    }

    /// <summary>
    /// Switches the local path between the two folder names by replacing one with the other in the
    /// path text. A path that contains neither name is left as it is.
    /// </summary>
    private void SourceFolderTypeChanged(object sender, System.EventArgs e)
    {
      if (sourceFolderTypeBox.Text == "SP Folder")
        myComputerPath.Text = myComputerPath.Text.Replace("100ANV01", "100MNV01");
      else
        myComputerPath.Text = myComputerPath.Text.Replace("100MNV01", "100ANV01");

      // The list is reloaded only while panel 1 is shown. On other panels the new path is picked
      // up at the next refresh.
      if (shownPanel == 1)
        RefreshFileList(0, myComputerPath.Text);
    }

    private void DestFolderTypeChanged(object sender, System.EventArgs e)
    {
      if (destFolderTypeBox.Text == "SP Folder")
        destPathLabel.Text = destPathLabel.Text.Replace("100ANV01", "100MNV01");
      else
        destPathLabel.Text = destPathLabel.Text.Replace("100MNV01", "100ANV01");

      if (shownPanel == 1)
        RefreshFileList(1, destPathLabel.Text);
    }

    /// <summary>
    /// Turns the transfer buttons on or off together. thumbnailFromFileButton is not part of this
    /// set and keeps its state.
    /// </summary>
    public void SetTransferButtonsEnabled(bool val) // true = on false = off
    {
      playButton.Enabled = val;
      deleteVideoButton.Enabled = val;
      copyToPspButton.Enabled = val;
      moveToPspButton.Enabled = val;
      copyToPcButton.Enabled = val;
      moveToPcButton.Enabled = val;
      thumbnailFromVideoButton.Enabled = val;
    }

    /// <summary>
    /// A press arms the drag, and DestListMouseMove starts a drag only while this flag is set. Both
    /// drop handlers clear it.
    /// </summary>
    private void DestListMouseDown(object sender, MouseEventArgs e)
    {
      destDragArmed = true;
    }

    private void DestListMouseMove(object sender, MouseEventArgs e)
    {
      if (destDragArmed)
      {
        // Only while the pressing button is held: under Mono a drag holds the mouse until a click.
        if (e.Button != MouseButtons.None && e.Button != MouseButtons.Right)
        {
          // The "PSP" text marks a drag that started in this list. SourceListDragDrop checks for
          // that exact text, so both strings must change together.
          destFileList.DoDragDrop("PSP", DragDropEffects.Copy | DragDropEffects.Move);
        }
      }
    }    

    private void DestListDragDrop(object sender, DragEventArgs e)
    {
      // Only the "PC" tag, which SourceListMouseMove sends, copies anything. A drag started in
      // this same list carries "PSP" and is ignored, although the flags are still cleared.
      if (e.Data.GetData(DataFormats.Text).ToString() == "PC")
      {
        CopyOrMoveSelected(0, myComputerList, myComputerPath.Text, destPathLabel.Text);
        RefreshFileList(1, destPathLabel.Text);
        UpdateDiskUsage();
      }
      
      // Both flags are cleared so a drag needs a new press in a list.
      sourceDragArmed = false;
      destDragArmed = false;
    }

    /// <summary>
    /// Any text data is accepted here, and the tag is checked only at drop time. So a drag of any
    /// text shows the move cursor but copies nothing unless the text is "PC".
    /// </summary>
    private void DestListDragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.Text))
        e.Effect = DragDropEffects.Move;
      else
        e.Effect = DragDropEffects.None;
    }

    private void SourceListMouseDown(object sender, MouseEventArgs e)
    {
      sourceDragArmed = true;
    }

    /// <summary>
    /// The mirror of DestListMouseMove: an armed flag plus a held button other than the right one
    /// starts the drag.
    /// </summary>
    private void SourceListMouseMove(object sender, MouseEventArgs e)
    {

      if (sourceDragArmed)
      {
        if (e.Button != MouseButtons.None && e.Button != MouseButtons.Right)
        {
          // "PC" is matched in DestListDragDrop, the PSP list's drop handler: a drop
          // there copies from this list (My Computer) to the PSP folder.
          destFileList.DoDragDrop("PC", DragDropEffects.Copy | DragDropEffects.Move);
        }
      }
    }

    private void SourceListDragDrop(object sender, DragEventArgs e)
    {
      // A drop of the "PSP" tag copies the destination selection into the local folder. A copy
      // leaves the destination as it was, so only the local list is refreshed.
      if (e.Data.GetData(DataFormats.Text).ToString() == "PSP")
      {
        CopyOrMoveSelected(0, destFileList, destPathLabel.Text, myComputerPath.Text);
        RefreshFileList(0, myComputerPath.Text);
      }

      sourceDragArmed = false;
      destDragArmed = false;
    }

    private void SourceListDragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.Text))
        e.Effect = DragDropEffects.Move;
      else
        e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// Restores the window from the tray. TrayMenuShowClick does the same, and the tray icon is
    /// hidden so only one of window and icon shows at a time.
    /// </summary>
    private void TrayIconDoubleClick(object sender, System.EventArgs e)
    {
      this.trayIcon.Visible = false;
      this.Show();
      this.WindowState = FormWindowState.Normal;
    }

    private void TrayMenuShowClick(object sender, System.EventArgs e)
    {
      this.trayIcon.Visible = false;
      this.Show();
      this.WindowState = FormWindowState.Normal;
    }

    private void ExitMenuClick(object sender, System.EventArgs e)
    {
      // Exit
      this.Close();
    }

    /// <summary>
    /// Acts as a one-shot: the timer stops itself first, then hides the window to the tray only
    /// when hideToTrayOnClose is set.
    /// </summary>
    private void HideTimerTick(object sender, System.EventArgs e)
    {
      minimizeTimer.Stop();
      if (hideToTrayOnClose)
      {
        this.trayIcon.Visible = true;
        this.Hide();
      }
    }

    private void OpenCastingPage(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("http://www.mediatool.example/pspcasting.html");
    }

    /// <summary>
    /// Chooses a localised page when the language box text ends with one of seven culture tags
    /// followed by "]". Any other language, or an empty box, keeps the default page.
    /// </summary>
    private void OpenDonatePage(object sender, LinkLabelLinkClickedEventArgs e)
    {
      string strURL = "http://www.mediatool.example/donate.html";

      if (languageBox.Text.EndsWith("fr-FR]"))
      {
        strURL = "http://www.mediatool.example/lang/fr-FR/";
      }
      else if (languageBox.Text.EndsWith("zh-TW]"))
      {
        strURL = "http://www.mediatool.example/lang/zh-TW/";
      }
      else if (languageBox.Text.EndsWith("cs-CZ]"))
      {
        strURL = "http://www.mediatool.example/lang/cs-CZ/";
      }
      else if (languageBox.Text.EndsWith("it-IT]"))
      {
        strURL = "http://www.mediatool.example/lang/it-IT/";
      }
      else if (languageBox.Text.EndsWith("pt-BR]"))
      {
        strURL = "http://www.mediatool.example/lang/pt-BR/";
      }
      else if (languageBox.Text.EndsWith("es-VE]"))
      {
        strURL = "http://www.mediatool.example/lang/es-VE/";
      }
      else if (languageBox.Text.EndsWith("nl-NL]"))
      {
        strURL = "http://www.mediatool.example/lang/nl-NL/";
      }
      // Process.Start with an address hands it to the shell, which opens it in the system's
      // default browser.
      System.Diagnostics.Process.Start(strURL);
    }

    /// <summary>
    /// The check box turns the automatic copy on or off. Its controls follow the check state, and
    /// copyTimer runs only while it is checked.
    /// </summary>
    private void AutoCopyCheckChanged(object sender, EventArgs e)
    {
      autoCopyFolderBox.Enabled = autoCopyCheck.Checked;
      pendingCopyList.Enabled = autoCopyCheck.Checked;
      autoCopyRemoveButton.Enabled = autoCopyCheck.Checked;

      if (autoCopyCheck.Checked)
        copyTimer.Start();
      else
        copyTimer.Stop();
    }

    private void RemoveAutoCopyItem(object sender, EventArgs e)
    {
      pendingCopyList.Items.Remove(pendingCopyList.SelectedItem);
    }

    /// <summary>
    /// The same pattern for the automatic queue: the folder box, browse button and age box follow
    /// the check, and queueTimer runs only while it is checked.
    /// </summary>
    private void AutoQueueCheckChanged(object sender, EventArgs e)
    {
      autoQueueFolderBox.Enabled = autoQueueCheck.Checked;
      autoQueueBrowseButton.Enabled = autoQueueCheck.Checked;
      minutesOldBox.Enabled = autoQueueCheck.Checked;

      if (autoQueueCheck.Checked)
        queueTimer.Start();
      else
        queueTimer.Stop();
    }

    /// <summary>
    /// Shell32's BrowseForFolder returns null when the dialog is cancelled, so the folder box keeps
    /// its old text.
    /// </summary>
    private void BrowseAutoQueueFolder(object sender, EventArgs e)
    {
      Shell32.ShellClass sc = new Shell32.ShellClass();
      Shell32.Folder2 f = (Shell32.Folder2)sc.BrowseForFolder(0, "Select a directory.", 0, System.Reflection.Missing.Value);
      
      if (f != null)
        autoQueueFolderBox.Text = f.Self.Path;
    }

    /// <summary>
    /// Moves one video, and its thumbnail if one exists, from the local folder to the destination
    /// folder. Video is a file name relative to myComputerPath. If the destination folder is
    /// missing or lacks room, the name goes into pendingCopyList for AutoCopyTick to retry.
    /// </summary>
    private void QueueFileForCopy(string Video)
    {
      if (Directory.Exists(destPathLabel.Text))
      {
        // Calculate Disk Space of Video
        string drive = destPathLabel.Text.Substring(0, 2);
        ulong pFreeSpace = 0, pTotalNumberOfBytes = 0, pTotalNumberOfFreeBytes = 0;
        // The drive is the first two characters of the destination path: "G:\MP_ROOT\100MNV01"
        // gives "G:". The first out value is the free space the caller may use.
        GetDiskFreeSpaceEx(drive, out pFreeSpace, out pTotalNumberOfBytes, out pTotalNumberOfFreeBytes);
        long FreeSpace = (long)pFreeSpace;

        FileInfo fInfo = new FileInfo(myComputerPath.Text + "\\" + Video);
        
        // The free space must be strictly larger than the file. For example, 500 MB free and a 600
        // MB video gives a negative difference, so the name is put in the pending list instead.
        if (FreeSpace - (fInfo.Length) > 0)
        {
          // Move Video
          FileCopyJob oMOV = new FileCopyJob();
          ArrayList sBackup = new ArrayList();
          ArrayList dBackup = new ArrayList();
          sBackup.Add(myComputerPath.Text + "\\" + Video);
          dBackup.Add(destPathLabel.Text + "\\" + Video);
          // Move thumb nail

          string thumbnail = Video.Substring(0, Video.Length - 4) + ".THM";
          // The last four characters, the extension with its dot, are replaced: "CLIP01.AVI"
          // becomes "CLIP01.THM". The thumbnail moves only when it exists next to the video.
          if (File.Exists(myComputerPath.Text + "\\" + thumbnail))
          {
            sBackup.Add(myComputerPath.Text + "\\" + thumbnail);
            dBackup.Add(destPathLabel.Text + "\\" + thumbnail);
          }
          // Move Files
          string[] str1 = new string[sBackup.Count];
          string[] str2 = new string[dBackup.Count];
          sBackup.CopyTo(str1, 0);
          dBackup.CopyTo(str2, 0);
          oMOV.Operation = FileCopyJob.FileOperation.Move;
          oMOV.OwnerWindow = this.Handle;
          oMOV.SourceFiles = str1;
          oMOV.DestFiles = str2;
          // Both files go in one FileCopyJob with owner window this form. A false result is
          // reported in a message box, and the lists are refreshed either way.
          bool bKeepDuplicates = oMOV.Execute();

          if (!bKeepDuplicates)
          {
            MessageBox.Show("Error Copying File", "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }

          RefreshFileList(1, destPathLabel.Text);
          UpdateDiskUsage();
        }
        else
          pendingCopyList.Items.Add(Video);
      }
      else
        pendingCopyList.Items.Add(Video);
    }

    private void AutoQueueTick(object sender, EventArgs e)
    {
      // The timer is stopped while the folder is scanned so a slow scan or an open message box
      // does not start ticks that overlap. It is started again at the end, even after an error.
      // A missing folder (an unplugged device) starts it again too once minutes are saved; before
      // that, with the timer still at its default interval, Save starts it.
      queueTimer.Stop();
      if (verboseLogCheck.Checked)
        logBox.Text = logBox.Text + "*** Automatic Queue Tick" + Environment.NewLine;

      string Source = autoQueueFolderBox.Text;
      
      try
      {
        if (!Directory.Exists(Source)) //ie: G:\MP_ROOT\100MNV01
        {
          if (settings.GetAutoQTime() != "")
            queueTimer.Start();
          return;
        }

        // Counts files in the watched folder and in its direct subfolders, one level deep, to size
        // the array that holds all their paths.
        int fileCount = 0;
        
        string[] Dirs = Directory.GetDirectories(Source);
        foreach (string str in Dirs)
          fileCount = fileCount + Directory.GetFiles(str).Length;

        // files in root
        fileCount = fileCount + Directory.GetFiles(Source).Length;

        string[] UnitDestFileArray = new string[fileCount];

        Directory.GetFiles(Source).CopyTo(UnitDestFileArray, 0);

        // The root files fill the front of the array. Each subfolder's files are then copied in at
        // the running offset, so every path keeps its own slot.
        fileCount = Directory.GetFiles(Source).Length;
        foreach (string str in Dirs)
        {
          Directory.GetFiles(str).CopyTo(UnitDestFileArray, fileCount);
          fileCount = fileCount + Directory.GetFiles(str).Length;
        }

        string Filename = "";
        foreach (string str in UnitDestFileArray)
        {
          Filename = str;
          // The check is on the lower-cased path ending, so ".AVI" and ".avi" both match.
          if (Filename.ToLower().EndsWith("avi") ||
            Filename.ToLower().EndsWith("mpg") ||
            Filename.ToLower().EndsWith("wmv") ||
            Filename.ToLower().EndsWith("vob") ||
            Filename.ToLower().EndsWith("mov"))
          {
            FileInfo fInfo = new FileInfo(Filename);
            long srcFileSize = fInfo.Length;

            DateTime dtc = fInfo.CreationTime;
            DateTime dtw = fInfo.LastWriteTime;
            DateTime fileTS;
            // The newer of the creation and last-write times counts as the file's age, so both a
            // freshly copied file and a recently rewritten one are picked up.
            if (DateTime.Compare(dtc, dtw) > 0)
              fileTS = dtc;
            else
              fileTS = dtw;

            // With minutesOldBox at 10 and the time 12:00, the limit is 11:50: a video stamped
            // 11:55 is taken and one stamped 11:45 is not. A non-numeric box throws and ends in
            // the general catch.
            DateTime DestDateTime = DateTime.Now.AddMinutes(-int.Parse(minutesOldBox.Text));

            // Each video is taken once: it is recorded with its time, and later ticks inside the
            // window pass it over.
            string handled = Filename + "|" + fileTS.Ticks;
            if (DateTime.Compare(fileTS, DestDateTime) > 0 && !autoQueuedFiles.Contains(handled))
            {
              autoQueuedFiles.Add(handled);
              // A non-zero queueMode adds the video to queueList with columns for path, title and
              // profile, and sets queuedAnything. Otherwise the conversion starts at once with the
              // current transcode profile.
              if (queueMode != 0)
              {
                if (verboseLogCheck.Checked)
                  logBox.Text = logBox.Text + "*** Queueing: " + Filename + Environment.NewLine;

                // Add to List
                ListViewItem lit = new ListViewItem(Filename);
                // The title is the file name with its last four characters cut off, so
                // "clip01.avi" gives "clip01".
                string theName = GetFileName(Filename).Substring(0, GetFileName(Filename).Length - 4);
                ListViewItem.ListViewSubItem litNames = new ListViewItem.ListViewSubItem(lit, theName);
                ListViewItem.ListViewSubItem litProfile = new ListViewItem.ListViewSubItem(lit, transcodeProfileCombo.Text);

                lit.SubItems.Add(litNames);
                lit.SubItems.Add(litProfile);

                queueList.Items.Add(lit);
                queuedAnything = true;
              }
              else
              {
                if (verboseLogCheck.Checked)
                {
                  logBox.Text = logBox.Text + "*** Queue Empty" + Environment.NewLine;
                  logBox.Text = logBox.Text + "*** Transcoding: " + Filename + Environment.NewLine;
                }
                StartConversion(Filename, transcodeProfileCombo.Text);
              }
            }
          }
        }
      }
      catch (System.IO.IOException)
      {
        // Each failure is shown in a message box and the scan ends. Files found before the failure
        // keep their queued entries in autoQueuedFiles.
        MessageBox.Show("Error: Drive not ready or directory does not exist\n.");
      }
      catch (System.UnauthorizedAccessException)
      {
        MessageBox.Show("Error: Drive or directory access denied.\n");
      }
      catch (Exception b)
      {
        MessageBox.Show("Error: " + b);
      }
      // The timer restarts after a completed scan and after any caught error, so scanning resumes
      // at the next interval.
      queueTimer.Start();
    }

    /// <summary>
    /// Retries each pending move whose video now fits on the destination. Names that still don't
    /// fit stay in the list for the next tick.
    /// </summary>
    private void AutoCopyTick(object sender, EventArgs e)
    {
      // With nothing pending the tick returns before stopping the timer, so copyTimer keeps
      // ticking at its interval.
      if (pendingCopyList.Items.Count == 0) return;
      copyTimer.Stop();
      if (verboseLogCheck.Checked)
        logBox.Text = logBox.Text + "*** Automatic Copy Tick" + Environment.NewLine;

      if (Directory.Exists(destPathLabel.Text))
      {
        string drive = destPathLabel.Text.Substring(0, 2);
        ulong pFreeSpace = 0, pTotalNumberOfBytes = 0, pTotalNumberOfFreeBytes = 0;
        long FreeSpace = 0;

        for (int i = 0; i < pendingCopyList.Items.Count; i++)
        {
          // Free space is read again for each item because each move before it has used space on
          // the destination.
          GetDiskFreeSpaceEx(drive, out pFreeSpace, out pTotalNumberOfBytes, out pTotalNumberOfFreeBytes);
          FreeSpace = (long)pFreeSpace;

          string Video = pendingCopyList.Items[i].ToString();
          FileInfo fInfo = new FileInfo(myComputerPath.Text + "\\" + Video);

          if (FreeSpace - (fInfo.Length) > 0)
          {
            // Move Video
            FileCopyJob oMOV = new FileCopyJob();
            ArrayList sBackup = new ArrayList();
            ArrayList dBackup = new ArrayList();
            sBackup.Add(myComputerPath.Text + "\\" + Video);
            dBackup.Add(destPathLabel.Text + "\\" + Video);
            // Move thumb nail
            string thumbnail = Video.Substring(0, Video.Length - 4) + ".THM";
            if (File.Exists(myComputerPath.Text + "\\" + thumbnail))
            {
              sBackup.Add(myComputerPath.Text + "\\" + thumbnail);
              dBackup.Add(destPathLabel.Text + "\\" + thumbnail);
            }

            // Move Files
            string[] str1 = new string[sBackup.Count];
            string[] str2 = new string[dBackup.Count];
            sBackup.CopyTo(str1, 0);
            dBackup.CopyTo(str2, 0);
            oMOV.Operation = FileCopyJob.FileOperation.Move;
            oMOV.OwnerWindow = this.Handle;
            oMOV.SourceFiles = str1;
            oMOV.DestFiles = str2;
            bool bKeepDuplicates = oMOV.Execute();

            if (!bKeepDuplicates)
            {
              MessageBox.Show("Error Copying File", "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            pendingCopyList.Items.Remove(Video);
            // Removing the item shifts the later items down by one, so the index steps back and
            // the next loop pass reads the item that moved into this slot.
            i--;
          }
        }
      }
      // The timer is restarted after the pass whether or not anything moved, including when the
      // destination folder is missing.
      copyTimer.Start();
    }

    /// <summary>
    /// The status is updated even when the dialog is cancelled, so the labels and check boxes
    /// always match the current folder box.
    /// </summary>
    private void BrowseCastingFolder(object sender, EventArgs e)
    {
      Shell32.ShellClass sc = new Shell32.ShellClass();
      Shell32.Folder2 f = (Shell32.Folder2)sc.BrowseForFolder(0, "Select a directory.", 0, System.Reflection.Missing.Value);
      
      if (f != null)
        pspPathBox.Text = f.Self.Path;

      UpdateCastingStatus();
    }

    /// <summary>
    /// Shows the not-found labels and disables both automatic check boxes unless the chosen folder
    /// exists and holds the expected executable.
    /// </summary>
    private void UpdateCastingStatus()
    {
      // The Zalnetra folder counts as found only when that executable is present. Both automatic
      // features stay disabled until then.
      if (Directory.Exists(pspPathBox.Text) && File.Exists(pspPathBox.Text + "\\videora.exe"))
      {
        this.pspNotFoundLabel.Visible = false;
        this.pspNotFoundHintLabel.Visible = false;
        this.autoQueueCheck.Enabled = true;
        this.autoCopyCheck.Enabled = true;
      }
      else
      {
        this.pspNotFoundLabel.Visible = true;
        this.pspNotFoundHintLabel.Visible = true;
        this.autoQueueCheck.Enabled = false;
        this.autoCopyCheck.Enabled = false;
      }
    }

    /// <summary>
    /// Fills the bitrate, resolution and quality labels from the selected profile. With no
    /// selection it returns at once.
    /// </summary>
    private void ProfileSelectionChanged(object sender, EventArgs e)
    {
      string profileName = (string)profileSelector.SelectedItem;
      
      if (profileName == null) return;
      
      Profile pf = ProfileStore.GetProfile(profileName);
      customVideoBitrateCombo.Text = pf.GetVideoBitrate().ToString() + " kbps";
      audioBitrateBox.Text = pf.GetAudioBitrate().ToString() + " kbps";
      // Only two resolutions have a label text. Any other value leaves the previous resolution
      // label on screen.
      if (pf.GetResolution() == "368x208")
      {
        resolutionLabel.Text = GetText("picText13");
      }
      else if (pf.GetResolution() == "320x240")
      {
        resolutionLabel.Text = GetText("picText14");
      }
      videoOptionsGroup.Enabled = true;
      audioOptionsGroup.Enabled = true;

      string str;

      // Video
      if (pf.GetVideoBitrate() == 0) // Manual Selected
      {
        // A video bitrate of 0 means the profile uses a quantiser scale instead. A scale of 10 or
        // more gets the same label as the lowest bitrate band, 5 or less the highest, and anything
        // between the middle one.
        if (pf.GetQscale() >= 10)
          str = GetText("picText15");
        else if (pf.GetQscale() <= 5)
          str = GetText("picText17");
        else
          str = GetText("picText16");

        // Manual profiles have no fixed bitrate to estimate sizes from, so the estimates are
        // cleared and both option groups are disabled.
        ResetSizeEstimates();
        
        videoOptionsGroup.Enabled = false;
        audioOptionsGroup.Enabled = false;
      }
      else if (pf.GetVideoBitrate() < 512)
        str = GetText("picText15");
      else if (pf.GetVideoBitrate() >= 768)
        str = GetText("picText17");
      else
        str = GetText("picText16");

      // Bitrates under 512 kbps get picText15, 512 to 767 picText16, and 768 or more picText17, so
      // a 600 kbps profile gets picText16. Frame rates above 15 then add picText18, otherwise
      // picText19.
      if (pf.GetFramerate() > 15)
        str = str + " - " + GetText("picText18");
      else
        str = str + " - " + GetText("picText19");

      videoQualityLabel.Text = str;

      // Audio
      if (pf.GetAudioBitrate() < 64)
        str = GetText("picText15");
      else if (pf.GetAudioBitrate() >= 96)
        str = GetText("picText17");
      else
        str = GetText("picText16");

      // Audio uses the same three labels, split at 64 and 96 kbps, so 80 kbps gets picText16.
      // Exactly two channels adds picText20 and any other count picText21.
      if (pf.GetAudioChannels() == 2)
        str = str + " - " + GetText("picText20");
      else
        str = str + " - " + GetText("picText21");

      // Size estimates are updated only for fixed-bitrate profiles, because manual ones had theirs
      // reset above.
      audioQualityLabel.Text = str;

      // Save
      if (pf.GetVideoBitrate() != 0)
        UpdateSizeEstimates();
    }

    /// <summary>
    /// Stores the chosen profile as the default, then reads it back into all three profile combos
    /// so each shows the value that settings holds.
    /// </summary>
    private void SaveProfileSettings(object sender, EventArgs e)
    {
      settings.SetDefaultProfile(profileSelector.Text);
      transcodeProfileCombo.Text = settings.GetDefaultProfile();
      pspProfileCombo.Text = settings.GetDefaultProfile();
      profileSelector.Text = settings.GetDefaultProfile();
    }

    private void RefreshProfileDetails(object sender, EventArgs e)
    {
      UpdateSizeEstimates();
    }
  }
}
