// Stand-in for Unity's static services that the scripts call: Time, Input, Random, PlayerPrefs
// (kept in memory) and Application (scene loading, with the host told of each new scene).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine {

public static class Time {
	public static float deltaTime { get; internal set; }
	public static float timeScale = 1;
}

public enum KeyCode {
	Escape,
	F
}

public static class Input {
	public static bool GetKeyDown(KeyCode key)
	{
		return Host.keysDown.Contains(key);
	}
}

public static class Random {
	static System.Random random = new System.Random();

	// The upper bound is left out, as in Unity's integer overload.
	public static int Range(int min, int max)
	{
		return random.Next(min, max);
	}
}

public class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds(float seconds)
	{
		this.seconds = seconds;
	}
}

public static class PlayerPrefs {
	static Dictionary<string, object> values = new Dictionary<string, object>();

	public static int GetInt(string key, int defaultValue = 0)
	{
		return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
	}

	public static void SetInt(string key, int value)
	{
		values[key] = value;
	}

	public static float GetFloat(string key, float defaultValue = 0)
	{
		return values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
	}

	public static void SetFloat(string key, float value)
	{
		values[key] = value;
	}

	public static string GetString(string key, string defaultValue = "")
	{
		return values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
	}

	public static void SetString(string key, string value)
	{
		values[key] = value;
	}

	public static void DeleteAll()
	{
		values.Clear();
	}
}

public static class Application {
	static List<string> levels = new List<string>();
	/// <summary>
	/// The stand-in's own records of what the game asked for: quitting and the last address opened.
	/// </summary>
	public static bool quitRequested;
	public static string openedURL;

	public static string loadedLevelName { get; private set; }
	public static int loadedLevel { get; private set; }

	// A scene name gets the next index the first time it loads.
	public static void LoadLevel(string name)
	{
		foreach (GameObject gameObject in GameObject.all.ToArray())
			Object.Destroy(gameObject);
		if (!levels.Contains(name))
			levels.Add(name);
		loadedLevelName = name;
		loadedLevel = levels.IndexOf(name);
		Host.onLoadLevel?.Invoke(name);
	}

	public static void LoadLevel(int index)
	{
		LoadLevel(levels[index]);
	}

	public static void Quit()
	{
		quitRequested = true;
	}

	public static void OpenURL(string url)
	{
		openedURL = url;
		Console.WriteLine("OpenURL " + url);
	}

	/// <summary>
	/// There is no renderer: writes a blank PNG of the stand-in's 640 x 360 screen times superSize.
	/// </summary>
	public static void CaptureScreenshot(string filename, int superSize)
	{
		int width = 640 * superSize, height = 360 * superSize;
		MemoryStream pixels = new MemoryStream();
		using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Fastest, true))
			zlib.Write(new byte[(width * 3 + 1) * height]);
		using (FileStream file = File.Create(filename)) {
			file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			WriteChunk(file, "IHDR", [.. BigEndian(width), .. BigEndian(height), 8, 2, 0, 0, 0]);
			WriteChunk(file, "IDAT", pixels.ToArray());
			WriteChunk(file, "IEND", []);
		}
	}

	static void WriteChunk(Stream file, string type, byte[] data)
	{
		byte[] body = [.. Encoding.ASCII.GetBytes(type), .. data];
		uint crc = 0xFFFFFFFF;
		foreach (byte b in body) {
			crc ^= b;
			for (int k = 0; k < 8; k++)
				crc = (crc >> 1) ^ ((crc & 1) * 0xEDB88320);
		}
		file.Write(BigEndian(data.Length));
		file.Write(body);
		file.Write(BigEndian((int)~crc));
	}

	static byte[] BigEndian(int value)
	{
		return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
	}
}

}
