// Stand-in for the console's old ffmpeg build (apps\ffmpeg.exe), which can't be had: it maps that
// build's options onto those of this host's ffmpeg, runs it, and writes the Duration line and the
// progress lines in the old layout ("frame=  N q=Q size=    NkB time=S.SS bitrate= R kbits/s").
// AviSynth is not on this host: for an .avs input it opens the source file that the script names.
// "-f psp" becomes an MP4 of the console's brand, so that the title lands in the MP4's own tag.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

class Program
{
    static int Main(string[] args)
    {
        List<string> output = new List<string>();
        List<string> filters = new List<string>();
        string size = null;
        int channels = 1, audioRate = -1;
        int cropTop = 0, cropBottom = 0, cropLeft = 0, cropRight = 0;
        bool image = false, videoCodec = false;
        for (int i = 0; i < args.Length; i++)
        {
            string arg = args[i];
            string value = i + 1 < args.Length ? args[i + 1] : "";
            switch (arg)
            {
                case "-i":
                    output.Add("-i");
                    output.Add(SourceOf(HostPath(value)));
                    i++;
                    break;
                case "-title":
                    output.Add("-metadata");
                    output.Add("title=" + value);
                    i++;
                    break;
                case "-timestamp":
                    output.Add("-metadata");
                    output.Add("creation_time=" + value);
                    i++;
                    break;
                case "-bitexact":
                    output.Add("-fflags");
                    output.Add("+bitexact");
                    break;
                case "-vcodec":
                    output.Add("-c:v");
                    output.Add(value == "xvid" ? "mpeg4" : value == "h264" ? "libx264" : value);
                    videoCodec = true;
                    i++;
                    break;
                case "-acodec":
                    output.Add("-c:a");
                    output.Add(value);
                    i++;
                    break;
                case "-b":
                case "-bufsize":
                case "-minrate":
                case "-maxrate":
                case "-bt":
                    output.Add(arg == "-b" ? "-b:v" : arg);
                    output.Add(value + "k");
                    i++;
                    break;
                case "-ab":
                    audioRate = int.Parse(value);
                    i++;
                    break;
                case "-ac":
                    channels = int.Parse(value);
                    output.Add(arg);
                    output.Add(value);
                    i++;
                    break;
                case "-qscale":
                    output.Add("-q:v");
                    output.Add(value);
                    i++;
                    break;
                case "-vol":
                    // The old ffmpeg's -vol treats 256 as unchanged volume, while this stub
                    // divides by 100 instead, so -vol 256 becomes volume=2.56 and -vol 100 becomes
                    // volume=1.
                    filters.Add("volume=" + (int.Parse(value) / 100.0).ToString(CultureInfo.InvariantCulture));
                    i++;
                    break;
                case "-croptop": cropTop = int.Parse(value); i++; break;
                case "-cropbottom": cropBottom = int.Parse(value); i++; break;
                case "-cropleft": cropLeft = int.Parse(value); i++; break;
                case "-cropright": cropRight = int.Parse(value); i++; break;
                case "-s":
                    size = value;
                    i++;
                    break;
                case "-muxvb":
                case "-muxab":
                    // The old PSP muxer's rates; today's muxer has no such setting.
                    i++;
                    break;
                case "-passlogfile":
                    output.Add(arg);
                    output.Add(HostPath(value));
                    i++;
                    break;
                case "-f":
                    image = value == "image2";
                    output.Add("-f");
                    output.Add(value == "psp" ? "mp4" : value);
                    if (value == "psp")
                    {
                        output.Add("-brand");
                        output.Add("MSNV");
                    }
                    i++;
                    break;
                default:
                    if (i == args.Length - 1 && !arg.StartsWith("-"))
                    {
                        // The last argument is the output file.
                        break;
                    }
                    output.Add(arg);
                    break;
            }
        }
        List<string> video = new List<string>();
        if (cropTop + cropBottom + cropLeft + cropRight > 0)
        {
            video.Add("crop=iw-" + (cropLeft + cropRight) + ":ih-" + (cropTop + cropBottom) + ":" + cropLeft + ":" + cropTop);
        }
        if (size != null)
        {
            video.Add("scale=" + size.Replace('x', ':'));
        }
        if (video.Count > 0)
        {
            output.Add("-vf");
            output.Add(string.Join(",", video.ToArray()));
        }
        if (filters.Count > 0)
        {
            output.Add("-af");
            output.Add(string.Join(",", filters.ToArray()));
        }
        if (audioRate > 0)
        {
            // The old build took the audio bitrate for each channel.
            output.Add("-b:a");
            output.Add(audioRate * channels + "k");
        }
        if (image && !videoCodec)
        {
            output.Add("-c:v");
            output.Add("mjpeg");
            output.Add("-update");
            output.Add("1");
        }
        output.Add("-progress");
        output.Add("pipe:1");
        output.Add("-nostats");
        output.Add(HostPath(args[args.Length - 1]));
        return Run(output);
    }

    // Paths in the old command lines join folders with '\'.
    static string HostPath(string path)
    {
        return path.Replace('\\', Path.DirectorySeparatorChar);
    }

    // An AviSynth script is read for the first quoted name of a file that exists.
    static string SourceOf(string input)
    {
        if (!input.ToLower().EndsWith(".avs") || !File.Exists(input))
        {
            return input;
        }
        foreach (Match match in Regex.Matches(File.ReadAllText(input), "\"([^\"]+)\""))
        {
            string source = HostPath(match.Groups[1].Value);
            if (File.Exists(source))
            {
                return source;
            }
        }
        return input;
    }

    static int Run(List<string> arguments)
    {
        StringBuilder line = new StringBuilder();
        foreach (string argument in arguments)
        {
            line.Append('"').Append(argument.Replace("\\", "\\\\").Replace("\"", "\\\"")).Append("\" ");
        }
        Process ffmpeg = new Process();
        // Abort kills this front end: setpriv has the kernel kill ffmpeg with it.
        ffmpeg.StartInfo.FileName = "setpriv";
        ffmpeg.StartInfo.Arguments = "--pdeathsig KILL ffmpeg -hide_banner " + line;
        ffmpeg.StartInfo.UseShellExecute = false;
        ffmpeg.StartInfo.RedirectStandardOutput = true;
        ffmpeg.StartInfo.RedirectStandardError = true;
        ffmpeg.ErrorDataReceived += delegate (object sender, DataReceivedEventArgs e)
        {
            // ffmpeg's own closing stats line would read as a progress line of the wrong layout.
            if (e.Data != null && !e.Data.StartsWith("frame="))
            {
                Console.Error.WriteLine(e.Data);
            }
        };
        ffmpeg.Start();
        ffmpeg.BeginErrorReadLine();
        Dictionary<string, string> progress = new Dictionary<string, string>();
        string text;
        while ((text = ffmpeg.StandardOutput.ReadLine()) != null)
        {
            int equals = text.IndexOf('=');
            if (equals < 0)
            {
                continue;
            }
            string key = text.Substring(0, equals);
            progress[key.StartsWith("stream_") && key.EndsWith("_q") ? "q" : key] = text.Substring(equals + 1).Trim();
            if (key == "progress")
            {
                Console.Error.Write(OldProgressLine(progress) + "\r");
            }
        }
        ffmpeg.WaitForExit();
        Console.Error.WriteLine();
        return ffmpeg.ExitCode;
    }

    static string OldProgressLine(Dictionary<string, string> progress)
    {
        long bytes, microseconds;
        long.TryParse(Value(progress, "total_size"), out bytes);
        long.TryParse(Value(progress, "out_time_us"), out microseconds);
        string bitrate = Value(progress, "bitrate").Replace("kbits/s", "").Trim();
        return string.Format(CultureInfo.InvariantCulture, "frame={0,5} q={1} size={2,8}kB time={3:0.00} bitrate= {4} kbits/s",
            Value(progress, "frame"), Value(progress, "q"), Math.Max(bytes, 0) / 1024, Math.Max(microseconds, 0) / 1000000.0, bitrate == "N/A" || bitrate == "" ? "0.0" : bitrate);
    }

    static string Value(Dictionary<string, string> progress, string key)
    {
        string value;
        return progress.TryGetValue(key, out value) ? value : "";
    }
}
