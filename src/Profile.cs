/*
 * Holds one encoding profile as public fields that XmlSerializer writes as attributes, so a
 * profile round-trips through XML by field name. Values arrive in one of three ways: the full
 * constructor, copying from another profile, or parsing the display strings of an editing form.
 * They leave through plain getters. The string overload of SetValues strips unit suffixes and maps
 * words to numbers before storing, so its inputs must keep the exact suffix lengths it cuts off.
 * Nothing here checks ranges; a profile holds whatever values it is given.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Globalization;

namespace pspVideo9
{
    // The XML*Attribute keywords must only be applied to fields.
    public class Profile : SingleField
    {

       /// <summary>
       /// Attribute names are the XML contract; renaming one makes saved profiles load with that
       /// field left at its default, since unknown attributes are skipped.
       /// </summary>
       [XmlAttribute("name")]
       public string name;

       /// <summary>
       /// The mode text drives encoding choices: the string SetValues treats any mode ending in
       /// "FQ-VBR" as quality-based, and TranscodeJob matches exact texts such as "SP &gt; CBR" and
       /// "AVC &gt; FQ-VBR".
       /// </summary>
       [XmlAttribute("mode")]
       public string mode;

       /// <summary>
       /// Video bitrate and qscale are alternatives: the string SetValues sets one and zeroes the
       /// other depending on the mode.
       /// </summary>
       [XmlAttribute("vbitrate")]
       public int vbitrate;

       [XmlAttribute("qscale")]
       public int qscale;

       [XmlAttribute("minrate")]
       public int minrate;

       [XmlAttribute("maxrate")]
       public int maxrate;

       [XmlAttribute("qmin")]
       public int qmin;

       [XmlAttribute("qmax")]
       public int qmax;

       [XmlAttribute("resolution")]
       public string resolution;

       /// <summary>
       /// Stored as a double; the string SetValues parses it with invariant culture so a dot
       /// decimal works in any locale.
       /// </summary>
       [XmlAttribute("framerate")]
       public double framerate;

       [XmlAttribute("passes")]
       public int passes;

       [XmlAttribute("abitrate")]
       public int abitrate;

       /// <summary>
       /// Set to 1 for mono and 2 otherwise when parsed from strings; TranscodeJob halves the audio
       /// bitrate when this is 2.
       /// </summary>
       [XmlAttribute("achannels")]
       public int achannels;

       [XmlAttribute("vol")]
       public int vol;

       [XmlAttribute("samplerate")]
       public int samplerate;

       [XmlAttribute("crop")]
       public bool crop;

       [XmlAttribute("croptop")]
       public int croptop;

       [XmlAttribute("cropbottom")]
       public int cropbottom;

       [XmlAttribute("cropleft")]
       public int cropleft;

       [XmlAttribute("cropright")]
       public int cropright;

       [XmlAttribute("custflags")]
       public string custflags;

       [XmlAttribute("avsfile")]
       public string avsfile;

       [XmlAttribute("gopsize")]
       public int gopsize;

       /// <summary>
       /// XmlSerializer builds instances through this constructor, so every field starts at null, 0
       /// or false until an attribute fills it.
       /// </summary>
       public Profile()
       {
       }

       /// <summary>
       /// Sets every field, including qmin, qmax and gopsize, which the 20-value SetValues overload
       /// does not take.
       /// </summary>
       public Profile(string name, // Profile name
                      string mode,
                      int vbitrate, // Video Quality
                      int qscale,

                      int minrate, // Bitrate Control
                      int maxrate,

                      int qmin,
                      int qmax,

                      string resolution, // Video Resolution
                      double framerate, // Frame Rate

                      int passes, // Encoding

                      int abitrate, // Audio

                      int achannels,
                      int vol,
                      int samplerate,

                      bool crop,
                      int croptop,
                      int cropbottom,
                      int cropleft,
                      int cropright,
                      string custflags,
                      string avsfile,
                      int gopsize)
        {
           this.name = name;
           this.mode = mode;
           this.vbitrate = vbitrate;
           this.qscale = qscale;
           this.minrate = minrate;
           this.maxrate = maxrate;
           this.qmin = qmin;
           this.qmax = qmax;
           this.resolution = resolution;
           this.framerate = framerate;
           this.passes = passes;
           this.abitrate = abitrate;
           this.achannels = achannels;
           this.vol = vol;
           this.samplerate = samplerate;
           this.crop = crop;
           this.croptop = croptop;
           this.cropbottom = cropbottom;
           this.cropleft = cropleft;
           this.cropright = cropright;
           this.custflags = custflags;
           this.avsfile = avsfile;
           this.gopsize = gopsize;
        }

        /// <summary>
        /// Supplies the profile name to the SingleField base.
        /// </summary>
        public override string getName()
        {
            return name;
        }

        public string GetMode()
        {
            return mode;
        }

        public int GetVideoBitrate()
        {
            return vbitrate;
        }

        public int GetQscale()
        {
            return qscale;
        }

        public int GetMinRate()
        {
            return minrate;
        }

        public int GetMaxRate()
        {
            return maxrate;
        }

        public string GetResolution()
        {
            return resolution;
        }

        public double GetFramerate()
        {
            return framerate;
        }

        public int GetPasses()
        {
            return passes;
        }

        public int GetAudioBitrate()
        {
            return abitrate;
        }

        public int GetAudioChannels()
        {
            return achannels;
        }

        public int GetVolume()
        {
            return vol;
        }

        public int GetSampleRate()
        {
            return samplerate;
        }

        public bool IsCropEnabled()
        {
            return crop;
        }

        public int GetCropTop()
        {
            return croptop;
        }

        public int GetCropBottom()
        {
            return cropbottom;
        }

        public int GetCropLeft()
        {
            return cropleft;
        }

        public int GetCropRight()
        {
            return cropright;
        }

        public string GetCustomFlags()
        {
            return custflags;
        }

        public string GetAvsFile()
        {
            return avsfile;
        }

        public void SetName(string newName)
        {
            name = newName;
        }

        /// <summary>
        /// Custom flags are null after loading when the attribute is absent; TranscodeJob calls
        /// this to turn null into an empty string.
        /// </summary>
        public void SetCustomFlags(string flags)
        {
            custflags = flags;
        }

        /// <summary>
        /// Overwrites 20 fields in place; qmin, qmax and gopsize keep their previous values.
        /// </summary>
        public void SetValues(string newName, string newMode, int videoBitrate, int quality, int minRate, int maxRate, string newResolution, double newFramerate, int passCount, int audioBitrate, int channels, int volume, int sampleRate, bool cropEnabled, int cropTop, int cropBottom, int cropLeft, int cropRight, string customFlags, string avsFile)
        {
            name = newName;
            mode = newMode;
            vbitrate = videoBitrate;
            qscale = quality;
            minrate = minRate;
            maxrate = maxRate;
            resolution = newResolution;
            framerate = newFramerate;
            passes = passCount;
            abitrate = audioBitrate;
            achannels = channels;
            vol = volume;
            samplerate = sampleRate;
            crop = cropEnabled;
            croptop = cropTop;
            cropbottom = cropBottom;
            cropleft = cropLeft;
            cropright = cropRight;
            custflags = customFlags;
            avsfile = avsFile;
        }

        /// <summary>
        /// Copies field by field into this instance, so anyone holding a reference to it sees the
        /// new values; gopsize is left as it was.
        /// </summary>
        public void SetValues(Profile source)
        {
            name = source.name;
            mode = source.mode;
            vbitrate = source.vbitrate;
            qscale = source.qscale;
            minrate = source.minrate;
            maxrate = source.maxrate;
            qmin = source.qmin;
            qmax = source.qmax;
            resolution = source.resolution;
            framerate = source.framerate;
            passes = source.passes;
            abitrate = source.abitrate;
            achannels = source.achannels;
            vol = source.vol;
            samplerate = source.samplerate;
            crop = source.crop;
            croptop = source.croptop;
            cropbottom = source.cropbottom;
            cropleft = source.cropleft;
            cropright = source.cropright;
            custflags = source.custflags;
            avsfile = source.avsfile;
        }

        /// <summary>
        /// Parses display strings into fields. Each Int32.Parse or Double.Parse throws on bad text,
        /// and fields assigned before the failure keep their new values, so a failed call leaves
        /// the profile partly updated.
        /// </summary>
        public void SetValues(
            string name,
            string mode,
            string quality,
            string minRate,
            string maxRate,
            string newResolution,
            string newFramerate,
            string passCount,
            string audioBitrate,
            string channels,
            string volume,
            string sampleRate,
            bool cropEnabled,
            string cropTop,
            string cropBottom,
            string cropLeft,
            string cropRight,
            string customFlags,
            string avsFile)
        {
            this.name = name;

            this.mode = mode;

            // A null mode throws here, after name and mode are already stored; modes ending in
            // "FQ-VBR" read quality as a bare qscale number.
            if (mode.EndsWith("FQ-VBR"))
            {
                vbitrate = 0;
                qscale = Int32.Parse(quality);
            }
            else
            {
                // Drops the last five characters of the unit text, e.g. "768 kbps" becomes 768; a
                // string shorter than five characters throws.
                vbitrate = Int32.Parse(quality.Substring(0, quality.Length - 5));
                qscale = 0;
            }
            minrate = Int32.Parse(minRate);
            maxrate = Int32.Parse(maxRate);
            resolution = newResolution;
            // Drops four trailing characters, e.g. "29.97 fps" becomes 29.97, read with invariant
            // culture so the dot is the decimal separator in any locale.
            framerate = Double.Parse(newFramerate.Substring(0, newFramerate.Length - 4),  CultureInfo.InvariantCulture);
            // Only the exact text "One" gives one pass; any other text, including null or empty,
            // gives two.
            if (passCount == "One")
            {
                passes = 1;
            }
            else
            {
                passes = 2;
            }
            // Same five-character cut as the video bitrate, e.g. "128 kbps" gives 128.
            abitrate = Int32.Parse(audioBitrate.Substring(0, audioBitrate.Length - 5));
            // Only the exact text "Mono" gives one channel; anything else counts as stereo.
            if (channels == "Mono")
            {
                achannels = 1;
            }
            else
            {
                achannels = 2;
            }
            // Drops a one-character suffix, e.g. "100%" gives 100.
            vol = Int32.Parse(volume.Substring(0, volume.Length - 1));
            // Drops three characters, e.g. "44100 Hz" gives 44100.
            samplerate = Int32.Parse(sampleRate.Substring(0, sampleRate.Length - 3));
            crop = cropEnabled;
            // Crop values are parsed even when crop is disabled, so they must still be valid
            // integers.
            croptop = Int32.Parse(cropTop);
            cropbottom = Int32.Parse(cropBottom);
            cropleft = Int32.Parse(cropLeft);
            cropright = Int32.Parse(cropRight);
            custflags = customFlags;
            avsfile = avsFile;
        }
    }
}
