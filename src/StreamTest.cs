using UnityEngine;
using System.IO;
using System.Diagnostics;

/// <summary>
/// Writes the public input field to a fixed text file on R and reads it back on F; both steps use
/// the same path field.
/// </summary>
public class StreamTest : MonoBehaviour {
	public string input = "123";
	public string output = "";

	public string filePath = @"C:\UnityPJ\SaveToWord\test.txt";

	void Update () {
		if (Input.GetKeyDown("r"))
			WriteFile(filePath);
		if (Input.GetKeyDown("f"))
			ReadFile(filePath);
	}

	/// <summary>
	/// Запись строки в файл
	/// </summary>
	/// <param name="filepathIncludingFileName">Текущий путь и имя текстового файла</param>
	void WriteFile(string filepathIncludingFileName)
	{
		UnityEngine.Debug.Log("запись");
		// Создаём поток для записи. По умолчанию, StreamWriter использует кодировку UTF-8.
		StreamWriter file = new StreamWriter(filepathIncludingFileName);
		// WriteLine appends a line break, so the file holds input plus a newline and ReadLine
		// later returns input alone.
		file.WriteLine(input);
		file.Flush();
		// Close releases the file handle; without it a later read or Word open in the same session
		// may find the file locked.
		file.Close();
	}

	/// <summary>
	/// Считать содержимое файла и запуситить WORD
	/// </summary>
	/// <param name="filepathIncludingFileName">Текущий путь и имя текстового файла</param>
	void ReadFile(string filepathIncludingFileName)
	{
		UnityEngine.Debug.Log("чтение");
		// Создаем экземпляр приложения Word
		Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.Application();
		// Open takes the path by ref as an object, so it is boxed here first; it uses the field,
		// not the parameter.
		object filename = filePath;
		try
		{
			// Открываем документ
			wordApp.Documents.Open(ref filename, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
				 System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
				 System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
				 System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
				 System.Reflection.Missing.Value, System.Reflection.Missing.Value);
			// Вызываем метод Close
			wordApp.ActiveDocument.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
		}
		finally
		{
			// Вызываем метод Quit
			wordApp.Quit(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
		}
		// Работа со словом завершена

		//запускаем диалог MS Word 
		System.Diagnostics.Process.Start(filePath);

		// Reads only the first line, so output is null when the file is empty.
		StreamReader file = new StreamReader(filepathIncludingFileName);
		output = file.ReadLine();
		UnityEngine.Debug.Log(output);
		file.Close();
	}
}
