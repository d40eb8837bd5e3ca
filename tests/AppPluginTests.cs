/*
 * Each test gets its own HTTP server on a free loopback port, serving data.json from the output
 * folder, and a fresh plug-in whose waits are all zero. Tests set the filter through the form's
 * text box. Run starts a run and pumps the message queue until the run clears IsProcessing, then
 * the checks read the session's leads, counts and log.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Obsalin;
using Plugins;
using Xunit;

public class AppPluginTests : IDisposable
{
	private readonly HttpListener market;

	private readonly string marketUrl;

	private readonly AppPlugin plugin;

	private readonly AppSession session;

	public AppPluginTests()
	{
		// Port 0 lets the system pick a free port; the probe is stopped so the server can take
		// that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		market = AvBy.Program.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"), port);
		marketUrl = "http://127.0.0.1:" + port;
		plugin = new AppPlugin(new Account { Code = "AV", Id = 7 }, new Form());
		session = plugin.FrmPlugin.Session;
		AppSettings cfg = session.Cfg;
		cfg.IntervalListMin = cfg.IntervalListMax = 0;
		cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
		cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
		// Setting the text box fires its TextChanged handler, which copies the text into
		// Cfg.FilterUrls.
		TypeFilterUrls(marketUrl + "/filter?q=bmw");
	}

	public void Dispose()
	{
		plugin.PluginForm().Dispose();
		market.Close();
	}

	private void TypeFilterUrls(string text)
	{
		plugin.FrmPlugin.Controls.OfType<TextBox>().Single().Text = text;
	}

	private void Run()
	{
		// Start is not awaited. DoEvents lets its continuations proceed on this thread, for at
		// most 30 seconds.
		plugin.Start();
		DateTime end = DateTime.Now.AddSeconds(30);
		while (session.IsProcessing && DateTime.Now < end)
		{
			Application.DoEvents();
		}
		Assert.False(session.IsProcessing);
	}

	[Fact]
	public void NameJoinsAccountCodeAndId()
	{
		Assert.StartsWith("AV", plugin.Name());
		Assert.EndsWith("7", plugin.Name());
	}

	[Fact]
	public void PluginFormHoldsWorkingForm()
	{
		Assert.Same(plugin.PluginForm(), plugin.FrmPlugin.Parent);
		Assert.Equal("AV", plugin.PluginForm().Text);
	}

	[Fact]
	public void StartKeepsEachSellerOnceAndPassesOverFailures()
	{
		// The "\r\n" ending tests the trimming, and the unknown path fails with a logged error
		// while the run goes on to the next line.
		TypeFilterUrls(marketUrl + "/missing\r\n" + marketUrl + "/filter?q=bmw");
		Run();
		Assert.Equal(new[] { 1, 2, 3 }, session.Results.Select(l => l.Id));
		Lead first = session.Results[0];
		Assert.Equal(new[] { "Ivan Petrov", "+375291112233", "Minsk", "https://cars.av.by/bmw/x5/101" }, new[] { first.Name, first.Phone, first.City, first.Url });
		Assert.Equal(new[] { "Olga Sidorova", "+375447654321", "Brest" }, new[] { session.Results[1].Name, session.Results[1].Phone, session.Results[1].City });
		Assert.Equal(new string[] { "Sergei Ivanov", null, null }, new[] { session.Results[2].Name, session.Results[2].Phone, session.Results[2].City });
		// Three inserts and one update: one seller is met in two ads. The ad whose seller request
		// fails is neither kept nor counted.
		Assert.Equal(new[] { 3, 1, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
		Assert.Contains(session.Logs, l => l.Message.StartsWith("Failed " + marketUrl + "/missing"));
		Assert.Contains(session.Logs, l => l.Message.StartsWith("Failed " + marketUrl + "/users/99"));
		Assert.Equal(session.Results.Count, plugin.FrmPlugin.Controls.OfType<DataGridView>().Single().Rows.Count);
	}

	[Fact]
	public void ResetCountZeroesTheCounts()
	{
		Run();
		plugin.ResetCount();
		Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
	}

	[Fact]
	public void StopClosesTheWorkingFormAndEndsTheRun()
	{
		plugin.Start();
		// If the first run is still going, Run's own Start returns at once and the loop waits for
		// that run to notice the closed form.
		plugin.Stop();
		Run();
		Assert.True(plugin.FrmPlugin.IsDisposed);
		Assert.Empty(session.Results);
	}

	[Fact]
	public void SaveOnlyHasPhoneIgnoresSellerWithoutPhone()
	{
		session.Cfg.IsSaveOnlyHasPhone = true;
		Run();
		Assert.Equal(new[] { 1, 2 }, session.Results.Select(l => l.Id));
		// The seller without a phone is counted as ignored and never becomes a lead.
		Assert.Equal(new[] { 2, 1, 1 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
	}

	[Fact]
	public void TargetLimitEndsTheRunAtTheFirstLead()
	{
		// After the first lead, IsDone holds, so the inner loop stops before a second ad id is
		// recorded.
		session.TargetLimit = 1;
		Run();
		Assert.Single(session.Results);
		Assert.Single(session.ListIds);
	}
}
