// Stand-in for the MsvTagger library (the title and encoder tags of console videos): hands the
// work to TagLibSharp, which reads and writes an MP4's title and encoding-tool tags.
using System;

namespace MsvTagger
{
    public class MsvTagNotFoundException : Exception
    {
        public MsvTagNotFoundException(string message) : base(message)
        {
        }
    }

    public class MsvTags : IDisposable
    {
        private TagLib.File file;

        public MsvTags(string path)
        {
            file = TagLib.File.Create(path.Replace('\\', System.IO.Path.DirectorySeparatorChar), "video/mp4", TagLib.ReadStyle.Average);
        }

        public string GetTagTitle()
        {
            if (string.IsNullOrEmpty(file.Tag.Title))
            {
                throw new MsvTagNotFoundException("No title");
            }
            return file.Tag.Title;
        }

        public void SetTagTitle(string title)
        {
            file.Tag.Title = title;
            file.Save();
        }

        public void SetTagEncoder(string encoder)
        {
            TagLib.Mpeg4.AppleTag tag = (TagLib.Mpeg4.AppleTag)file.GetTag(TagLib.TagTypes.Apple, true);
            // "\u00A9too" is the box of the encoding tool.
            tag.SetText(TagLib.ByteVector.FromString("\u00A9too", TagLib.StringType.Latin1), encoder);
            file.Save();
        }

        public void Dispose()
        {
            file.Dispose();
        }
    }
}
