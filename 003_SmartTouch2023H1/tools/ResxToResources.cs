// Build helper, run once by hand under Mono when MainForm.resx changes (Mono's own resource writer
// cannot serialize an ImageListStreamer):
//   mcs ResxToResources.cs -r:System.Windows.Forms -r:System.Drawing
//   mono ResxToResources.exe imagelist N          prints an ImageListStreamer of N blank (white)
//                                                 32x32 images, base64, for a resx ImageStream entry
//   mono ResxToResources.exe in.resx out.resources
// Binary entries of the resx are copied as they are; the others are written as the resx types them.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;

class ResxToResources
{
	static void Main(string[] args)
	{
		if (args[0] == "imagelist")
		{
			ImageList list = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit };
			Image[] images = new Image[int.Parse(args[1])];
			for (int i = 0; i < images.Length; i++)
			{
				Bitmap blank = new Bitmap(32, 32);
				using (Graphics g = Graphics.FromImage(blank)) g.Clear(Color.White);
				list.Images.Add(images[i] = blank);
			}
			ImageListStreamer streamer = list.ImageStream;
			// Mono's streamer, taken from a list, lacks the size and images its writer reads.
			BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
			typeof(ImageListStreamer).GetField("image_size", f).SetValue(streamer, list.ImageSize);
			typeof(ImageListStreamer).GetField("images", f).SetValue(streamer, images);
			MemoryStream ms = new MemoryStream();
			new BinaryFormatter().Serialize(ms, streamer);
			Console.WriteLine(Convert.ToBase64String(ms.ToArray(), Base64FormattingOptions.InsertLineBreaks));
			return;
		}
		XmlDocument doc = new XmlDocument();
		doc.Load(args[0]);
		using (ResXResourceReader reader = new ResXResourceReader(args[0]))
		using (ResourceWriter writer = new ResourceWriter(args[1]))
		{
			foreach (DictionaryEntry entry in reader)
			{
				XmlElement data = (XmlElement)doc.SelectSingleNode("/root/data[@name='" + entry.Key + "']");
				if (data.GetAttribute("mimetype") == "application/x-microsoft.net.object.binary.base64")
				{
					byte[] bytes = Convert.FromBase64String(data.SelectSingleNode("value").InnerText);
					writer.AddResourceData((string)entry.Key, entry.Value.GetType().AssemblyQualifiedName, bytes);
				}
				else
				{
					writer.AddResource((string)entry.Key, entry.Value);
				}
			}
		}
	}
}
