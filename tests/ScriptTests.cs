/*
 * Each test builds the scene's two scripts with Player.Scene and plays them with Player.Frame, one
 * input line per frame, inside a fresh working folder. Console output, including Debug.Log lines
 * and exceptions that Frame catches, is captured in log so the tests can assert on it. After each
 * Play, every Word Application created must also have been quit.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

// The scripts' paths are relative to the working folder: a fresh one each test.
public class ScriptTests
{
	const string Template = @"C:\UnityPJ\SaveToWord\test.docx";
	static readonly string original = Path.Combine(AppContext.BaseDirectory, "test.docx");
	readonly MonoBehaviour[] scripts = Player.Scene();
	readonly StringWriter log = new StringWriter();

	public ScriptTests()
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		// Sends all console writes to log, so the tests can read what the scripts printed.
		Console.SetOut(log);
		// The counter is static and shared between tests, so each test resets it to zero.
		Microsoft.Office.Interop.Word.Application.running = 0;
	}

	void Play(params string[] lines)
	{
		foreach (string line in lines)
			Player.Frame(scripts, line);
		// The constructor increments running and Quit decrements it, so a nonzero count means some
		// Application was never quit.
		Assert.Equal(0, Microsoft.Office.Interop.Word.Application.running);
	}

	[Fact]
	public void RWritesInputThatFTakesThroughWordToTheShellLaunch()
	{
		Play("f", "input=первая строка", "r", "f");
		Assert.Equal("первая строка\n", File.ReadAllText(@"C:\UnityPJ\SaveToWord\test.txt"));
		Assert.Contains("запись\nчтение\nWin32Exception", log.ToString());
	}

	[Fact]
	public void SpaceCopiesTheTemplateOnlyWhereItIs()
	{
		Play("space");
		// Debug.Log ends each message with a newline, so this exact match allows only that one
		// line.
		Assert.Equal("нет\n", log.ToString());
		Assert.False(File.Exists(@"C:\UnityPJ\SaveToWord\test1.docx"));
		File.Copy(original, Template);
		Play("space");
		Assert.Equal("Есть", ((WordTestScr)scripts[1]).text.text);
		Assert.Equal(File.ReadAllBytes(Template), File.ReadAllBytes(@"C:\UnityPJ\SaveToWord\test1.docx"));
	}

	[Fact]
	public void ClickFillsACopyOfTheTemplateFromTheTextBoxes()
	{
		Play("click");
		Assert.Contains("FileNotFoundException", log.ToString());
		// Copies the template to the relative path the click expects, which failed with
		// FileNotFoundException a moment earlier.
		File.Copy(original, @"Assets\test.docx");
		Play("textBox1=ООО Ромашка", "textBox2=Иванов Иван", "textBox3=токарь", "click");
		using ZipArchive copy = ZipFile.OpenRead(@"Assets\test1.docx");
		string body = new StreamReader(copy.GetEntry("word/document.xml").Open()).ReadToEnd();
		Assert.Contains("ООО Ромашка", body);
		Assert.Contains("Иванов Иван", body);
		Assert.Contains("токарь", body);
		Assert.DoesNotContain("&lt;", body);
		// The template must be left unchanged; only its copy test1.docx is filled in.
		Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(@"Assets\test.docx"));
	}
}
