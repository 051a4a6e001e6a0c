/*
 * Pressing Space copies a fixed-path Word document to a sibling file through Word automation and
 * shows a marker in a UI text when the source exists. button1_Click opens a document under the
 * data path, replaces three placeholder tokens with the contents of three UI text fields, and
 * saves the result under a new name. Each path starts its own Word instance and quits it in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Interop.Word;
using UnityEngine;
using UnityEngine.UI;

public class WordTestScr : MonoBehaviour
{
	public Text textBox1;
	public Text textBox2;
	public Text textBox3;

	public Text text;

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			CopyTemplate();
		}
	}

	public void button1_Click()
	{
		string filename = UnityEngine.Application.dataPath + "\\test.docx";

		Dictionary<string, string> keys = new Dictionary<string, string>
		{
			{ "<org>", textBox1.text },
			{ "<fio>", textBox2.text },
			{ "<prof>", textBox3.text }
		};

		Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.Application();
		try
		{
			app.Documents.Open(filename);
			foreach (KeyValuePair<string, string> key in keys)
			{
				// With wdReplaceAll, every occurrence of the token in the document body is
				// replaced, not just the first.
				app.ActiveDocument.Content.Find.Execute(FindText: key.Key, ReplaceWith: key.Value, Replace: WdReplace.wdReplaceAll);
			}
			// Saving under a new name leaves the template file unchanged, so its placeholders
			// remain for the next run.
			app.ActiveDocument.SaveAs(UnityEngine.Application.dataPath + "\\test1.docx");
			app.ActiveDocument.Close();
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}
		finally
		{
			// Quitting in finally ends the Word process even when opening or replacing throws;
			// such exceptions are only logged.
			app.Quit();
		}
	}

	void CopyTemplate()
	{
		if (File.Exists(@"C:\UnityPJ\SaveToWord\test.docx"))
		{
			text.text = "Есть";
			Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.Application();
			try
			{
				app.Documents.Open(@"C:\UnityPJ\SaveToWord\test.docx");
				app.ActiveDocument.SaveAs(@"C:\UnityPJ\SaveToWord\test1.docx");
				app.ActiveDocument.Close();
				
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			finally
			{
				if (app != null)
				{
					app.Quit();
				}
			}
		}
		else
		{
			Debug.Log("нет");
		}
	}
}
