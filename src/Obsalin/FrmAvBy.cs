/*
 * The working form of one account: the filter URLs, one a line, the grid of kept sellers, the log
 * and the counts. Start walks each filter URL page by page, reads the seller of each new ad and
 * inserts, updates or ignores it; closing the form ends a run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Plugins;

namespace Obsalin
{
	public class FrmAvBy : Form
	{
		public AppSession Session;

		private readonly dynamic frmMenu;

		private readonly Random random = new Random();

		private TextBox txtFilterUrls;

		private DataGridView gridResults;

		private ListBox lstLogs;

		private Label lblCounts;

		public FrmAvBy(Account account, dynamic frmMenu)
		{
			this.frmMenu = frmMenu;
			InitializeComponent();
			// Runs after InitializeComponent, so Text already holds the caption set there. The
			// filter box's TextChanged handler reads Session, so nothing may change that box's
			// text before this line.
			Session = new AppSession(account.Code, Text, new AppSettings());
			RefreshResults();
		}

		private void InitializeComponent()
		{
			txtFilterUrls = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Top, Height = 80 };
			txtFilterUrls.TextChanged += (sender, e) => Session.Cfg.FilterUrls = txtFilterUrls.Text;
			lblCounts = new Label { Dock = DockStyle.Top, Height = 24 };
			lstLogs = new ListBox { Dock = DockStyle.Bottom, Height = 120 };
			gridResults = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
			Controls.Add(gridResults);
			Controls.Add(lstLogs);
			Controls.Add(lblCounts);
			Controls.Add(txtFilterUrls);
			ClientSize = new Size(800, 500);
			Text = "av.by";
		}

		public async Task Start()
		{
			// A second Start while a run is going returns at once. The flag is cleared only after
			// the loops finish, so a closed form still ends here.
			if (Session.IsProcessing)
			{
				return;
			}
			Session.IsProcessing = true;
			Session.SetData(new List<Lead>(), new List<Log>());
			lstLogs.Items.Clear();
			RefreshResults();
			AppSettings cfg = Session.Cfg;
			// Splitting on '\n' and trimming drops the '\r' of Windows line ends and skips blank
			// lines. For example, "a\r\n\r\nb" gives "a" and "b".
			foreach (string line in (cfg.FilterUrls ?? "").Split('\n').Select(l => l.Trim()).Where(l => l != ""))
			{
				if (IsDone())
				{
					break;
				}
				await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
				// Session.Page counts from 1 for each filter URL. A URL's pages end at the first
				// empty or failed page, or once IsDone holds.
				for (Session.Page = 1; !IsDone(); Session.Page++)
				{
					if (Session.Page > 1)
					{
						await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
					}
					List<LeadTarget> targets = await Get<List<LeadTarget>>(line + (line.Contains("?") ? "&" : "?") + "page=" + Session.Page);
					if (targets == null || targets.Count == 0)
					{
						break;
					}
					// Ads already seen in this run, from any URL, are skipped. Contains is checked
					// as each ad is reached, so an id repeated within a page is also skipped.
					foreach (LeadTarget target in targets.Where(t => !Session.ListIds.Contains(t.Id)))
					{
						if (IsDone())
						{
							break;
						}
						// The id is recorded before the seller is fetched, so an ad whose seller
						// request fails is not tried again in this run.
						Session.ListIds.Add(target.Id);
						Session.Targets.Add(target);
						await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
						OlxUser user = await Get<OlxUser>(new Uri(new Uri(line), "/users/" + target.UserId).ToString());
						if (user?.data != null)
						{
							Keep(user.data, target);
						}
					}
				}
			}
			Session.IsProcessing = false;
			AddLog("Done: " + Counts());
		}

		public void ResetCount()
		{
			Session.JmlInsert = 0;
			Session.JmlUpdate = 0;
			Session.JmlIgnored = 0;
			RefreshResults();
		}

		private bool IsDone()
		{
			// Closing the form disposes it, and every loop checks this between awaits, so the run
			// stops at the next check.
			return IsDisposed || Session.Results.Count >= Session.TargetLimit;
		}

		private Task Wait(int min, int max)
		{
			// The upper bound of Random.Next is exclusive, so max + 1 makes max reachable. With
			// min 1 and max 3 the wait is 1, 2 or 3 seconds; with 0 and 0 it is none.
			return Task.Delay(random.Next(min, max + 1) * 1000);
		}

		private async Task<T> Get<T>(string url) where T : class
		{
			AddLog("GET " + url);
			try
			{
				using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
				{
					// A network error, an error status or bad JSON all land in the catch. They
					// come back as null, which the caller treats like an empty answer.
					return JsonConvert.DeserializeObject<T>(await client.DownloadStringTaskAsync(url));
				}
			}
			catch (Exception ex)
			{
				AddLog("Failed " + url + ": " + ex.Message);
				return null;
			}
		}

		private void Keep(OlxUserData data, LeadTarget target)
		{
			if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(data.phone))
			{
				Session.JmlIgnored++;
				AddLog("Ignored " + data.id + " " + data.name + ": no phone");
			}
			else
			{
				// Leads are keyed by seller id, so a second ad of the same seller updates the lead
				// instead of adding one. Url is set only on insert and stays that of the first ad.
				Lead lead = Session.Results.FirstOrDefault(l => l.Id == data.id);
				if (lead == null)
				{
					lead = new Lead { Id = data.id, Url = target.Url };
					Session.Results.Add(lead);
					Session.JmlInsert++;
					AddLog("Inserted " + data.id + " " + data.name);
				}
				else
				{
					Session.JmlUpdate++;
					AddLog("Updated " + data.id + " " + data.name);
				}
				lead.Name = data.name;
				lead.Phone = data.phone;
				lead.City = data.showroom_address?.city;
			}
			RefreshResults();
		}

		private string Counts()
		{
			return "Inserted " + Session.JmlInsert + ", updated " + Session.JmlUpdate + ", ignored " + Session.JmlIgnored;
		}

		private void AddLog(string message)
		{
			Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
			Session.LastProcess = message;
			// The log and LastProcess are still recorded after the form is closed; only the list
			// box is skipped.
			if (!IsDisposed)
			{
				lstLogs.Items.Add(message);
				lstLogs.TopIndex = lstLogs.Items.Count - 1;
			}
		}

		private void RefreshResults()
		{
			if (!IsDisposed)
			{
				// The grid is reset to null before the same list is assigned again, so that it
				// rebinds and shows rows added since.
				gridResults.DataSource = null;
				gridResults.DataSource = Session.Results;
				lblCounts.Text = Counts();
			}
		}
	}
}
