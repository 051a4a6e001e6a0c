// Stand-in for Microsoft Word's interop (Microsoft.Office.Interop.Word): Word does not run here.
// A document is its file's bytes in memory; Find replaces text in the .docx's word/document.xml.
using System.IO;
using System.IO.Compression;
using System.Security;

namespace Microsoft.Office.Interop.Word
{
	public enum WdReplace { wdReplaceAll = 2 }

	public class Application
	{
		public static int running;
		public Application() => running++;
		public Documents Documents = new Documents();
		public Document ActiveDocument => Documents.last;
		public void Quit(params object[] options) => running--;
	}

	public class Documents
	{
		internal Document last;
		public Document Open(ref object FileName, params object[] options) => Open(FileName);
		public Document Open(object FileName) => last = new Document { data = File.ReadAllBytes((string)FileName) };
	}

	public class Document
	{
		internal byte[] data;
		public Range Content => new Range { Find = new Find { document = this } };
		public void SaveAs(object FileName) => File.WriteAllBytes((string)FileName, data);
		public void Close(params object[] options) { }
	}

	public class Range { public Find Find; }

	public class Find
	{
		internal Document document;

		/// <summary>
		/// Unlike Word, this stub matches the raw XML of word/document.xml, so it misses text that
		/// Word splits across runs; it also ignores Replace and always replaces every match.
		/// </summary>
		public bool Execute(object FindText, object ReplaceWith, object Replace)
		{
			MemoryStream stream = new MemoryStream();
			stream.Write(document.data);
			string key = SecurityElement.Escape((string)FindText);
			using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Update, true))
			{
				ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
				string xml;
				using (StreamReader reader = new StreamReader(entry.Open()))
					xml = reader.ReadToEnd();
				if (!xml.Contains(key))
					return false;
				entry.Delete();
				using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry.FullName).Open()))
					writer.Write(xml.Replace(key, SecurityElement.Escape((string)ReplaceWith)));
			}
			document.data = stream.ToArray();
			return true;
		}
	}
}
