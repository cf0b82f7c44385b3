/*
 * Describes one video to transcode: it splits the source path, names the output and temporary
 * files from a sequence number, and turns an attached Profile into ffmpeg command-line arguments.
 * A caller builds it with the full constructor, then must call SetProfile before reading passes,
 * resolution, progress text or ffmpeg arguments, since each of these dereferences the profile.
 * BuildCommandForStep maps steps 1 and 2 to the two encoding passes and step 3 to a thumbnail
 * grab, all writing beside the output path. Duration and estimated size are only stored and
 * returned.
 */
using System;

namespace pspVideo9
{
    public class TranscodeJob
    {
        private string sourceFolder;
        private string sourceFileName;
        private string outputFolder;
        private string outputFileName;
        private string tempFolder;
        private string tempFileBase;
        private string profileKey;
        private string videoTitle;
        /// <summary>
        /// Sequence number that names every output and temp file, e.g. 7 gives M4V7.MP4.
        /// </summary>
        private int fileNumber;
        private int durationMs;
        private double estimatedSize;
        /// <summary>
        /// Null until SetProfile is called.
        /// </summary>
        private Profile videoProfile;

        public TranscodeJob()
        {
        }

        /// <summary>
        /// The filename must contain a folder separator ('\' or '/'); without one LastIndexOfAny
        /// returns -1 and Substring throws.
        /// </summary>
        public TranscodeJob(string filename, string title, string profile, int videoNumber, string outputDir, string tempDir)
        {
            fileNumber = videoNumber;
            // Splits at the last separator of either kind; e.g. "C:\vids\a.avi" gives cut 7,
            // folder "C:\vids" and name "\a.avi".
            int cut = filename.LastIndexOfAny(new char[] { '\\', '/' });
            sourceFolder = filename.Substring(0, cut);
            // The kept file name still starts with its separator, so GetSourcePath can join folder
            // and name directly; the getters below trim it off.
            sourceFileName = filename.Substring(cut, filename.Length - cut);
            outputFolder = outputDir;
            string prefix = "M4V";
            // Profile names starting with "AVC/" get the MAQ prefix and have "100MNV01" in the
            // output folder swapped for "100ANV01"; all others keep M4V, so number 7 gives
            // "\MAQ7.MP4" or "\M4V7.MP4".
            if (profile.StartsWith("AVC/"))
            {
                prefix = "MAQ";
                outputFolder = outputFolder.Replace("100MNV01", "100ANV01");
            }
            // File names keep a leading backslash so paths are built by plain concatenation; e.g.
            // number 12 gives "\M4V12.MP4".
            outputFileName = "\\" + prefix + fileNumber.ToString() + ".MP4";
            tempFolder = tempDir;
            // The temp base has no extension; GetTempFilePath adds a suffix and ".3gp".
            tempFileBase = "\\" + prefix + fileNumber.ToString();
            profileKey = profile;
            videoTitle = title;

        }

        /// <summary>
        /// Folder plus the name that still carries its leading separator gives the full source
        /// path.
        /// </summary>
        public string GetSourcePath()
        {
            return sourceFolder + sourceFileName;
        }

        public string GetSourceFileName()
        {
            return sourceFileName.Trim(new char[] { '\\', '/' });
        }

        public string GetSourceFolder()
        {
            return sourceFolder;
        }

        public string GetOutputPath()
        {
            return outputFolder + outputFileName;
        }

        public string GetOutputFileName()
        {
            return outputFileName.Trim(new char[] { '\\' });
        }

        public string GetOutputDir()
        {
            return outputFolder;
        }

        /// <summary>
        /// E.g. temp folder "C:\tmp", number 12 and suffix "_a" give "C:\tmp\M4V12_a.3gp".
        /// </summary>
        public string GetTempFilePath(string suffix)
        {
            return tempFolder + tempFileBase + suffix + ".3gp";
        }

        public string GetProfileKey()
        {
            return profileKey;
        }

        public int GetDurationMs()
        {
            return durationMs;
        }

        public double GetDurationSeconds()
        {
            // Divides as a double so fractions survive, e.g. 90500 ms gives 90.5.
            return ((double)durationMs) / 1000.0;
        }

        public double GetEstimatedSize()
        {
            return estimatedSize;
        }


        /// <summary>
        /// Pass labels appear only for two-pass profiles with pass 1 or 2; a one-pass profile gets
        /// the bare message.
        /// </summary>
        public string BuildProgressMessage(int pass)
        {
            string message = "Transcoding " + sourceFileName.Trim(new char[] { '\\', '/' }) + " to " + outputFileName.Trim(new char[] { '\\' });
            if (GetPasses() == 2 && pass == 1)
            {
                message += " (Pass 1)";
            }
            else if (GetPasses() == 2 && pass == 2)
            {
                message += " (Pass 2)";
            }
            return message;
        }

        public int GetPasses()
        {
            return videoProfile.GetPasses();
        }

        public string GetResolution()
        {
            return videoProfile.GetResolution();
        }

        public string GetTitle()
        {
            return videoTitle;
        }

        /// <summary>
        /// The template is built first with &lt;%name%&gt; placeholders, which are all replaced at
        /// the end with profile and path values. Modes starting "SP &gt;" give an xvid command and
        /// "AVC &gt;" an h264 one. Any other mode gives only the input and output.
        /// </summary>
        public string BuildFfmpegArguments(int pass)
        {
              string args = "-y -i \"<%inputfile%>\" ";

              if (videoProfile.GetMode().StartsWith("SP >"))
              {
                  if (pass == 1)
                  {
                      if (videoProfile.GetPasses() == 2)
                      {
                          // The pass log sits beside the output as the output path minus its
                          // four-character ".MP4", e.g. "...\M4V12.MP4" logs to "...\M4V12"; a
                          // one-pass profile on pass 1 gets no pass options.
                          args = args + "-pass 1 -passlogfile \"" + GetOutputPath().Substring(0, GetOutputPath().Length - 4) + "\" ";
                      }
                  }
                  else if (pass == 2)
                  {
                      args = args + "-pass 2 -passlogfile \"" + GetOutputPath().Substring(0, GetOutputPath().Length - 4) + "\" ";
                  }
                  else
                  {
                      // In SP modes only, pass numbers other than 1 or 2 yield an empty argument
                      // string; the AVC branch ignores the pass number.
                      return "";
                  }

                  // The timestamp is in the 24-hour clock.
                  args = args + "-title \"<%title%>\" -timestamp \"" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\" -bitexact ";


                  // In SP modes the volume option comes before the video codec; in AVC modes it
                  // comes after the audio options.
                  if (videoProfile.GetVolume() != 100)
                  {
                      args += "-vol <%volume%> ";
                  }

                  args += "-vcodec xvid ";

                  if (videoProfile.IsCropEnabled())
                  {
                      args += "-croptop <%croptop%> -cropbottom <%cropbottom%> -cropleft <%cropleft%> -cropright <%cropright%> ";
                  }

                  args += "-s <%resolution%> -r <%framerate%> ";

                  // Exact mode texts decide rate control: FQ-VBR uses a qscale, other SP modes a
                  // bitrate, and A-VBR adds minimum and maximum rates.
                  if (videoProfile.GetMode() == "SP > FQ-VBR")
                  {
                      args += "-qscale <%qscale%> ";
                  }
                  else
                  {
                    args += "-b <%vbitrate%> ";
                      if (videoProfile.GetMode() == "SP > A-VBR")
                      {
                          args += "-minrate <%minrate%> -maxrate <%maxrate%> -bt 16 ";
                      }
                  }

                  // Normalizes null flags to empty on the shared profile itself, so the check
                  // below and the later Replace see a string.
                  if (videoProfile.GetCustomFlags() == null)
                  {
                      videoProfile.SetCustomFlags("");
                  }

                  if (videoProfile.GetCustomFlags() != "")
                  {
                      args += "<%customflags%> ";
                  }

                  args += "-acodec aac -ac <%stereo%> -ar <%samplerate%> -ab <%abitrate%> -f psp ";

                  if (videoProfile.GetMode() == "SP > FQ-VBR")
                  {
                      args += "-muxvb 512 ";
                  }

                  // Caps the mux rate at 768 only for CBR above 768, e.g. bitrate 1000 adds -muxvb
                  // 768 while 768 adds nothing.
                  if (videoProfile.GetMode() == "SP > CBR" && videoProfile.GetVideoBitrate() > 768)
                  {
                      args += "-muxvb 768 ";
                  }
              }
              else if (videoProfile.GetMode().StartsWith("AVC >"))
              {
                  args = args + "-title \"<%title%>\" -timestamp \"" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\" -bitexact ";

                  args += "-vcodec h264 -coder 1 -g 250 ";

                  if (videoProfile.IsCropEnabled())
                  {
                      args += "-croptop <%croptop%> -cropbottom <%cropbottom%> -cropleft <%cropleft%> -cropright <%cropright%> ";
                  }

                  args += "-s <%resolution%> -r <%framerate%> ";

                  if (videoProfile.GetMode() == "AVC > CBR")
                  {
                      args += "-b <%vbitrate%> -bufsize <%vbitrate%> ";
                  }

                  if (videoProfile.GetMode() == "AVC > FQ-VBR")
                  {
                    args += "-b 768 -bufsize 768 -qmin <%qscale%> -qmax <%qscale%> ";
                  }

                  // This branch does not normalize null flags; null differs from "", so the
                  // placeholder is added and the later Replace with null removes it.
                  if (videoProfile.GetCustomFlags() != "")
                  {
                      args += "<%customflags%> ";
                  }
                  args += "-acodec aac -ac <%stereo%> -ar <%samplerate%> -ab <%abitrate%> ";

                  if (videoProfile.GetVolume() != 100)
                  {
                      args += "-vol <%volume%> ";
                  }

                  args += "-f psp ";

                  if (videoProfile.GetMode() == "AVC > FQ-VBR")
                  {
                      args += "-muxvb 512 ";
                  }

                  if (videoProfile.GetMode() == "AVC > CBR" && videoProfile.GetVideoBitrate() > 768)
                  {
                      args += "-muxvb 768 ";
                  }

                  // Compares the profile's full audio bitrate, before the stereo halving applied
                  // below.
                  if (videoProfile.GetAudioBitrate() > 128)
                  {
                      args += "-muxab 128 ";
                  }
              }

            args += "\"<%outputfile%>\"";

            args = args.Replace("<%inputfile%>", GetSourcePath());
            // A null title becomes empty and double quotes become single ones, so the title stays
            // one quoted argument.
            args = args.Replace("<%title%>", (GetTitle() ?? "").Replace("\"", "'"));
            args = args.Replace("<%outputfile%>", GetOutputPath());
            args = args.Replace("<%croptop%>", videoProfile.GetCropTop().ToString());
            args = args.Replace("<%cropbottom%>", videoProfile.GetCropBottom().ToString());
            args = args.Replace("<%cropleft%>", videoProfile.GetCropLeft().ToString());
            args = args.Replace("<%cropright%>", videoProfile.GetCropRight().ToString());
            args = args.Replace("<%resolution%>", videoProfile.GetResolution());

            // Resolve problem with comma (,) and frame rate.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
            // With this format 29.97 is written as "29.97" even under a culture that uses "29,97".
            System.Globalization.NumberFormatInfo np = ci.NumberFormat;
            string framerate = videoProfile.GetFramerate().ToString(np);
            args = args.Replace("<%framerate%>", framerate);
            args = args.Replace("<%vbitrate%>", videoProfile.GetVideoBitrate().ToString());
            args = args.Replace("<%qscale%>", videoProfile.GetQscale().ToString());
            args = args.Replace("<%minrate%>", videoProfile.GetMinRate().ToString());
            args = args.Replace("<%maxrate%>", videoProfile.GetMaxRate().ToString());
            args = args.Replace("<%customflags%>", videoProfile.GetCustomFlags());
            args = args.Replace("<%stereo%>", videoProfile.GetAudioChannels().ToString());
            args = args.Replace("<%samplerate%>", videoProfile.GetSampleRate().ToString());

            int audioBitrate = videoProfile.GetAudioBitrate();
            // Stereo halves the value passed to -ab with integer division, e.g. 128 with two
            // channels writes 64 and 127 writes 63; mono passes it unchanged.
            if (videoProfile.GetAudioChannels() == 2)
            {
                audioBitrate /= 2;
            }
            
            args = args.Replace("<%abitrate%>", audioBitrate.ToString());
            args = args.Replace("<%volume%>", videoProfile.GetVolume().ToString());
            return args;
        }

        /// <summary>
        /// Steps 1 and 2 give the encoding passes, step 3 a thumbnail command, and any other step
        /// an empty string.
        /// </summary>
        public string BuildCommandForStep(int step)
        {
            string args = "";
            int i = step;
            switch (i)
            {
                case 1:
                    args = BuildFfmpegArguments(1);
                    break;
                case 2:
                    args = BuildFfmpegArguments(2);
                    break;
                case 3:
                    // Grabs one frame at five seconds, scaled to 160x120 with no audio, into the
                    // output path with ".MP4" replaced by ".THM", e.g. "...\M4V12.THM".
                    args = "-y -i \"<%inputfile%>\" -f image2 -ss 5 -vframes 1 -s 160x120 -an \"<%outputfile%>.THM\"";
                    args = args.Replace("<%inputfile%>", GetSourcePath());
                    args = args.Replace("<%outputfile%>", GetOutputPath().Substring(0, GetOutputPath().Length - 4));
                    break;
            }

            return args;
        }

        public void SetEstimatedSize(double estimatedSize)
        {
            this.estimatedSize = estimatedSize;
        }

        public void SetDurationMs( int durationMs)
        {
            this.durationMs = durationMs;
        }

        /// <summary>
        /// Keeps the reference, not a copy; BuildFfmpegArguments may change its custom flags from
        /// null to empty.
        /// </summary>
        public void SetProfile(Profile profile)
        {
            videoProfile = profile;
        }
    }
}
