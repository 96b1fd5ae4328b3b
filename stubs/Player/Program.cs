// Stand-in for the device: plays the game from standard input, one line a command (see README.md).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string arquivo = args.Length > 0 ? args[0] : "playerprefs.txt";
		PlayerPrefs.Load(arquivo);
		Jogo.Iniciar();
		PlayerPrefs.Save(arquivo);
		Console.Write(Jogo.Tela());
		string linha;
		while ((linha = Console.ReadLine()) != null)
		{
			string[] p = linha.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0) continue;
			if (p[0] == "back") Jogo.Voltar();
			else if (p[0] == "wait" && p.Length > 1) Jogo.Esperar(float.Parse(p[1], CultureInfo.InvariantCulture));
			else if (p[0] == "steer" && p.Length > 1) Jogo.Virar(float.Parse(p[1], CultureInfo.InvariantCulture));
			else if (!Jogo.Tocar(p[0])) Console.WriteLine("no button to tap: " + p[0]);
			// Frames run only here, a second per command; a real device runs them without pause.
			if (p[0] != "wait") Jogo.Esperar(1f);
			PlayerPrefs.Save(arquivo);
			Console.Write(Jogo.Tela());
		}
	}
}
