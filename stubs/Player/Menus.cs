// Stand-in for the editor's menu scenes: the shops, the coin store, free coins, options and stage select.
using UnityEngine;

public static partial class Cenas
{
	/// <summary>Car tiers of Car01..Car14: four cars of tier 1, three each of tiers 2 to 4, one of tier 5.</summary>
	public static readonly int[] TierCarro = { 1, 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5 };
	public static string NomePrefab(int i) { return "Car" + i.ToString("00"); }
	public static int Velocidade(int tier) { return 8 + 2 * tier; }

	/// <summary>A back button, the money label and the screen name that the coin store returns to.</summary>
	static botoesGUI Voltar(string tela, string metodo = "Volta")
	{
		Com<atualizaDinheiro>(Rotulo("Dinheiro", "").gameObject);
		botoesGUI botoes = Com<botoesGUI>(Obj("BotoesGUI"));
		Botao("Voltar", botoes, metodo);
		if (tela != null)
		{
			Com<faseAtual>(Obj("FaseAtual")).fase = tela;
			Botao("Coins", botoes, "AbreResources");
		}
		return botoes;
	}

	static void LojaCarros()
	{
		UIPanel painel = Painel();
		Voltar("LojaCarros");
		LojaCarrosControle controle = Com<LojaCarrosControle>(Obj("Controle"));
		nomeCarro nome = Com<nomeCarro>(Rotulo("NomeCarro", "").gameObject);
		ControlaPromptsLojaCarros prompts = Com<ControlaPromptsLojaCarros>(Obj("ControlaPrompts"));
		prompts.promptContainer = painel;
		prompts.promptCompraCarro = Prompt("PromptCompraCarro", painel);
		prompts.promptSemDinheiro = Prompt("PromptSemDinheiro", painel);
		prompts.promptUsarCarro = Prompt("PromptUsarCarro", painel);
		UILabel fraseCompra = Rotulo("FraseCompraCarro", "", prompts.promptCompraCarro.transform);
		UILabel fraseUsa = Rotulo("FraseUsaCarro", "", prompts.promptUsarCarro.transform);
		Rotulo("FraseSemDinheiro", "You don't have enough money!", prompts.promptSemDinheiro.transform);
		GameObject grid = Obj("Grid");
		Com<scrollLoja>(grid);
		lojaCarrosGUI primeiro = null;
		for (int i = 1; i <= 14; i++)
		{
			GameObject card = Obj(NomePrefab(i), grid.transform, (i - 1) * 300f);
			int tier = TierCarro[i - 1];
			VariaveisCarro dados = Com<VariaveisCarro>(card);
			dados.nomeCarro = "RACER " + i.ToString("00");
			dados.nomePrefab = card.name;
			dados.tierCarro = dados.classe = dados.arma = tier;
			dados.valor = 500 * tier * tier + 100 * (i - System.Array.IndexOf(TierCarro, tier) - 1);
			dados.velocidade = dados.forca = Velocidade(tier);
			Com<piscaCards>(card).enabled = false;
			lojaCarrosGUI gui = Com<lojaCarrosGUI>(card);
			gui.controle = controle; gui.variaveis = dados; gui.promptContainer = painel;
			gui.promptCompraCarro = prompts.promptCompraCarro; gui.fraseCompraCarro = fraseCompra;
			gui.promptSemDinheiro = prompts.promptSemDinheiro;
			gui.promptUsarCarro = prompts.promptUsarCarro; gui.fraseUsaCarro = fraseUsa;
			gui.nomeCarro = nome; gui.grid = grid;
			Toque(gui, "AbrePromptCompra");
			Rotulo("Nome", dados.nomeCarro, card.transform);
			Sprite("Moeda", card.transform); Sprite("Buy", card.transform);
			Rotulo("Preco", "$" + dados.valor, card.transform);
			Rotulo("InUse", "IN USE", card.transform).alpha = 0f;
			Rotulo("UseIt", "USE IT", card.transform).alpha = 0f;
			Sprite("Usando", card.transform).alpha = 0f;
			if (primeiro == null) primeiro = gui;
		}
		Botao("SimCompra", primeiro, "CompraCarro", prompts.promptCompraCarro.transform);
		Botao("NaoCompra", prompts, "FechaPromptCompra", prompts.promptCompraCarro.transform);
		Botao("OkSemDinheiro", prompts, "FechaPromptSemDinheiro", prompts.promptSemDinheiro.transform);
		Botao("MaisDinheiro", primeiro, "AbreResources", prompts.promptSemDinheiro.transform);
		Botao("SimUsar", primeiro, "UsarCarro", prompts.promptUsarCarro.transform);
		Botao("NaoUsar", prompts, "FechaPromptUsarCarro", prompts.promptUsarCarro.transform);
		Com<carregaLojaCarros>(Obj("CarregaLojaCarros"));
	}

	static void LojaUpgrades()
	{
		UIPanel painel = Painel();
		Voltar("LojaUpgrades");
		carregaLojaUpgrades loja = Com<carregaLojaUpgrades>(Obj("Main Camera"));
		LojaUpgradesControle controle = Com<LojaUpgradesControle>(Obj("Controle"));
		ControlaPromptsLojaUpgrades prompts = Com<ControlaPromptsLojaUpgrades>(Obj("ControlaPrompts"));
		prompts.promptContainer = painel;
		prompts.promptCompraUpgrade = Prompt("PromptCompraUpgrade", painel);
		prompts.promptSemDinheiro = Prompt("PromptSemDinheiro", painel);
		UILabel frase = Rotulo("FraseCompraUpgrade", "", prompts.promptCompraUpgrade.transform);
		Rotulo("FraseSemDinheiro", "You don't have enough money!", prompts.promptSemDinheiro.transform);
		string[] botoes = { "Nitro", "Ammo", "Shield", "Speed", "Strength" };
		string[] prefs = { "nitros", "tiros", "escudos", "velocidadeUpgrade", "forcaUpgrade" };
		GameObject[] botao = new GameObject[5], textos = new GameObject[5], full = new GameObject[5];
		UILabel[] precos = new UILabel[5];
		lojaUpgradesGUI primeiro = null;
		for (int i = 0; i < 5; i++)
		{
			botao[i] = Obj(botoes[i]);
			variaveisUpgrades dados = Com<variaveisUpgrades>(botao[i]);
			dados.nomeUpgrade = botoes[i].ToUpper();
			dados.nomePref = prefs[i];
			lojaUpgradesGUI gui = Com<lojaUpgradesGUI>(botao[i]);
			gui.controle = controle; gui.promptContainer = painel;
			gui.promptCompraUpgrade = prompts.promptCompraUpgrade; gui.promptSemDinheiro = prompts.promptSemDinheiro;
			gui.fraseCompraUpgrade = frase;
			Toque(gui, "AbrePromptCompra");
			for (int b = 1; b <= 3; b++) Sprite("Barra" + botoes[i] + b, botao[i].transform, false);
			textos[i] = Obj("Textos" + (i + 1), botao[i].transform);
			precos[i] = Rotulo("Preco" + (i + 1), "", textos[i].transform);
			full[i] = Rotulo("Full" + (i + 1), "FULL", botao[i].transform).gameObject;
			full[i].SetActive(false);
			if (primeiro == null) primeiro = gui;
		}
		loja.botaoNitro = botao[0]; loja.botaoTiro = botao[1]; loja.botaoEscudo = botao[2]; loja.botaoVelocidade = botao[3]; loja.botaoForca = botao[4];
		loja.textos1 = textos[0]; loja.textos2 = textos[1]; loja.textos3 = textos[2]; loja.textos4 = textos[3]; loja.textos5 = textos[4];
		loja.textoPreco1 = precos[0]; loja.textoPreco2 = precos[1]; loja.textoPreco3 = precos[2]; loja.textoPreco4 = precos[3]; loja.textoPreco5 = precos[4];
		loja.full1 = full[0]; loja.full2 = full[1]; loja.full3 = full[2]; loja.full4 = full[3]; loja.full5 = full[4];
		Botao("SimUpgrade", primeiro, "CompraUpgrade", prompts.promptCompraUpgrade.transform);
		Botao("NaoUpgrade", prompts, "FechaPromptCompra", prompts.promptCompraUpgrade.transform);
		Botao("OkSemDinheiro", prompts, "FechaPromptSemDinheiro", prompts.promptSemDinheiro.transform);
		Botao("MaisDinheiro", primeiro, "AbreResources", prompts.promptSemDinheiro.transform);
	}

	static void LojaDinheiro()
	{
		UIPanel painel = Painel();
		Voltar(null, "VoltaResources");
		GameObject loading = Prompt("PromptLoading", painel);
		Rotulo("FraseLoading", "Loading...", loading.transform);
		int[] ganhos = { 1000, 3000, 7000, 15000, 40000, 100000 };
		for (int i = 1; i <= 6; i++)
		{
			DinheiroListener pacote = Com<DinheiroListener>(Obj("Pack" + i));
			pacote.ganho = ganhos[i - 1];
			pacote.idIAP = "ar0" + i;
			pacote.promptContainer = painel;
			pacote.promptLoading = loading;
			Toque(pacote, "Compra");
			Rotulo("Ganho", "$" + pacote.ganho, pacote.transform);
		}
		removeAds remove = Com<removeAds>(Obj("RemoveAds"));
		remove.botaoRemoveAds = remove.gameObject;
		remove.promptContainer = painel;
		remove.promptSemDinheiro = Prompt("PromptSemDinheiro", painel);
		Rotulo("FraseSemDinheiro", "You don't have enough money!", remove.promptSemDinheiro.transform);
		Toque(remove, "RemoveAds");
		Botao("OkSemDinheiro", remove, "FechaSemDinheiro", remove.promptSemDinheiro.transform);
		Botao("FreeCoins", Com<abreFreeCoins>(Obj("AbreFreeCoins")), "AbreFreeCoins");
		Com<carregaLojaDinheiro>(Obj("CarregaLojaDinheiro"));
	}

	static void FreeCoins()
	{
		Voltar(null, "VoltaFreeCoins");
		FreeCoins moedas = Com<FreeCoins>(Obj("FreeCoins"));
		moedas.botaoCurtir = Botao("Curtir", moedas, "CurtirAceRacer").gameObject;
		Com<UISprite>(moedas.botaoCurtir);
		moedas.botaoVideo = Botao("Video", moedas, "VerVideo").gameObject;
		moedas.valorCurtir = Rotulo("ValorCurtir", "", moedas.botaoCurtir.transform);
		moedas.fraseCurtir = Rotulo("FraseCurtir", "LIKE US", moedas.botaoCurtir.transform);
		moedas.valorVideo = Rotulo("ValorVideo", "", moedas.botaoVideo.transform);
	}

	static void Opcoes()
	{
		Voltar(null);
		carregaOpcoes carrega = Com<carregaOpcoes>(Obj("CarregaOpcoes"));
		carrega.fraseControles = Rotulo("FraseControles", "");
		carrega.fraseAudio = Rotulo("FraseAudio", "");
		carrega.fraseFacebook = Rotulo("FraseFacebook", "");
		opcoesGUI gui = Com<opcoesGUI>(Obj("OpcoesGUI"));
		gui.fraseControles = carrega.fraseControles;
		gui.fraseAudio = carrega.fraseAudio;
		ConectaFacebook facebook = Com<ConectaFacebook>(Obj("ConectaFacebook"));
		facebook.fraseFacebook = carrega.fraseFacebook;
		Botao("Controles", gui, "MudaControle");
		Botao("Som", gui, "MudaSom");
		Botao("Facebook", facebook, "Conecta");
	}

	static void Fases()
	{
		UIPanel painel = Painel();
		Voltar(null);
		ControlaPromptsFases prompts = Com<ControlaPromptsFases>(Obj("ControlaPrompts"));
		prompts.promptContainer = painel;
		prompts.promptClasse = Prompt("PromptClasse", painel);
		UILabel fraseClasse = Rotulo("FraseClasse", "", prompts.promptClasse.transform);
		Botao("FechaClasse", prompts, "FechaPromptCompra", prompts.promptClasse.transform);
		Botao("AbreLojaCarros", prompts, "AbreLojaCarros", prompts.promptClasse.transform);
		GameObject loading = Prompt("PromptLoading", painel);
		Rotulo("FraseLoading", "Loading...", loading.transform);
		// The tier advances in carregaCenaFases.Start before scrollFases scrolls to it.
		Com<carregaCenaFases>(Obj("CarregaCenaFases"));
		GameObject grid = Obj("Grid");
		Com<scrollFases>(grid);
		for (int t = 1; t <= 5; t++)
		{
			GameObject card = Obj("Fase" + t, grid.transform, (t - 1) * 400f);
			Com<UISprite>(card);
			escolheFase escolhe = Com<escolheFase>(card);
			escolhe.qualFase = "Valendo" + t;
			escolhe.tier = t;
			escolhe.promptContainer = painel; escolhe.promptLoading = loading;
			escolhe.promptClasse = prompts.promptClasse; escolhe.fraseClasse = fraseClasse;
			Toque(escolhe, "EscolheFase");
			Com<piscaCards>(card).enabled = false;
			for (int e = 1; e <= 3; e++) Sprite("Fase" + t + "Estrela" + e, card.transform, false);
			Sprite("Cadeado" + t, card.transform);
			Sprite("Race" + t, card.transform, false);
			Com<melhorVolta>(Rotulo("MelhorVolta" + t, "--:--:--", card.transform).gameObject).tier = t;
		}
	}
}
