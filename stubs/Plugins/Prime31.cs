// Stand-in for the Prime31 Facebook and in-app purchase plugins. Facebook is a sign-in service and the
// store is billing: neither is rebuilt. The session opens at once, posts are kept in a list, and a
// purchase answers unpaid unless a test's own call lets the next one pay.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime31;

public static class FacebookCombo
{
	public static void init() { Facebook.instance.iniciado = true; }
	public static bool isSessionValid() { return Facebook.instance.sessaoAberta; }

	public static void loginWithReadPermissions(string[] permissoes)
	{
		Facebook f = Facebook.instance;
		if (f.falhaLogin) { FacebookManager.Disparar(FacebookManager.loginFailedEvent, new P31Error("login failed")); return; }
		f.sessaoAberta = true;
		f.permissoes.AddRange(permissoes);
		FacebookManager.sessionOpenedEvent?.Invoke();
	}

	public static void reauthorizeWithPublishPermissions(string[] permissoes, FacebookSessionDefaultAudience publico)
	{
		Facebook f = Facebook.instance;
		if (f.falhaReautorizacao) { FacebookManager.Disparar(FacebookManager.reauthorizationFailedEvent, new P31Error("reauthorization failed")); return; }
		f.permissoes.AddRange(permissoes);
		FacebookManager.reauthorizationSucceededEvent?.Invoke();
	}

	public static void logout() { Facebook.instance.sessaoAberta = false; Facebook.instance.permissoes.Clear(); }
	public static string getAccessToken() { return Facebook.instance.sessaoAberta ? "stand-in-token" : null; }
	public static List<object> getSessionPermissions() { return Facebook.instance.permissoes.Cast<object>().ToList(); }
}

public class Facebook
{
	public static Facebook instance = new Facebook();
	public bool iniciado, sessaoAberta;
	/// <summary>Set only by a test's own call, to make the next logins or reauthorizations fail.</summary>
	public bool falhaLogin, falhaReautorizacao;
	public List<string> permissoes = new List<string>();
	/// <summary>Every post made, for the tests to read.</summary>
	public List<string> postagens = new List<string>();

	public static void Reiniciar()
	{
		instance = new Facebook();
		FacebookManager.sessionOpenedEvent = null; FacebookManager.reauthorizationSucceededEvent = null;
		FacebookManager.loginFailedEvent = null; FacebookManager.reauthorizationFailedEvent = null;
	}

	public void postMessageWithLinkAndLinkToImage(string mensagem, string link, string nomeLink, string imagem, string legenda, Action<string, object> fim)
	{
		postagens.Add(mensagem + " | " + link + " | " + imagem);
		fim(null, null);
	}

	public void postImage(byte[] imagem, string mensagem, Action<string, object> fim)
	{
		postagens.Add("image " + imagem.Length + " bytes");
		fim(null, null);
	}

	public void graphRequest(string caminho, Action<string, object> fim)
	{
		fim(null, new Dictionary<string, object> { { "name", "Stand-in User" }, { "id", "1000" } });
	}
}

public static class IAP
{
	public static string chave;
	/// <summary>Products the store answers with; none unless a test registers them.</summary>
	public static List<IAPProduct> produtos = new List<IAPProduct>();
	/// <summary>Every purchase asked for, with its answer, for the Player to show.</summary>
	public static List<string> compras = new List<string>();
	static int pagos;

	/// <summary>A test's own call: the next purchase pays.</summary>
	public static void PagarProxima() { pagos++; }
	public static void Reiniciar() { chave = null; produtos.Clear(); compras.Clear(); pagos = 0; }

	public static void init(string chaveLoja) { chave = chaveLoja; }

	public static void requestProductData(string[] idsApple, string[] idsGoogle, Action<List<IAPProduct>> fim)
	{
		fim(produtos.Where(p => idsGoogle.Contains(p.productId)).ToList());
	}

	public static void purchaseConsumableProduct(string id, Action<bool, string> fim)
	{
		compras.Add(id + (pagos > 0 ? " paid" : " not paid"));
		if (pagos > 0) { pagos--; fim(true, null); }
		else fim(false, "purchase not paid");
	}
}

namespace Prime31
{
	public class IAPProduct
	{
		public string productId, currencyCode;
	}

	public enum FacebookSessionDefaultAudience { None, OnlyMe, Friends, Everyone }

	public class P31Error
	{
		public string message;
		public P31Error(string mensagem) { message = mensagem; }
		public override string ToString() { return message; }
	}

	public static class FacebookManager
	{
		public static Action sessionOpenedEvent, reauthorizationSucceededEvent;
		public static Action<P31Error> loginFailedEvent, reauthorizationFailedEvent;
		internal static void Disparar(Action<P31Error> evento, P31Error erro) { if (evento != null) evento(erro); }
	}

	public static class Utils
	{
		public static void logObject(object obj) { }
	}
}
