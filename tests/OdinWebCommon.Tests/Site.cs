/*
 * Wraps HTTP access to the served page for all tests. Each instance owns one HttpClient, whose
 * default handler keeps cookies, so one Site is one session. A Get and then a PostBack on the same
 * instance therefore continue that session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace OdinWebCommon.Tests
{
    /// <summary>
    /// The served page, as start.sh serves it (SITE_URL, else 127.0.0.1:8080).
    /// </summary>
    public class Site
    {
        /// <summary>
        /// The iPad agent matches Utility's tablet pattern, and the iPhone agent contains Mobile
        /// and iPhone with no tablet word, so it counts as a phone.
        /// </summary>
        public const string TabletAgent = "Mozilla/5.0 (iPad; CPU OS 17_0 like Mac OS X) AppleWebKit/605.1.15 Safari/604.1";
        public const string MobileAgent = "Mozilla/5.0 (iPhone; CPU iPhone OS 17_0 like Mac OS X) AppleWebKit/605.1.15 Mobile/15E148 Safari/604.1";

        /// <summary>
        /// SITE_URL, when set, replaces the default base.
        /// </summary>
        private static readonly string PageUrl = (Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080") + "/Tablet/SecurityInfoTablet.aspx";
        private readonly HttpClient client = new HttpClient();

        public string Get(string query = "", string userAgent = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, PageUrl + query);
            if (userAgent != null)
            {
                request.Headers.TryAddWithoutValidation("User-Agent", userAgent);
            }
            return Send(request);
        }

        /// <summary>
        /// Posts the form of a page back with its hidden fields, the fields given set.
        /// </summary>
        public string PostBack(string page, Dictionary<string, string> fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Reads a hidden input only when its attributes come in the order type, name, id,
            // value; others are skipped.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[m.Groups[1].Value] = m.Groups[2].Value;
            }
            foreach (KeyValuePair<string, string> field in fields)
            {
                // Given fields replace scraped ones with the same name or are added.
                form[field.Key] = field.Value;
            }
            return Send(new HttpRequestMessage(HttpMethod.Post, PageUrl) { Content = new FormUrlEncodedContent(form) });
        }

        /// <summary>
        /// The text of a rendered table cell, null when it is not rendered.
        /// </summary>
        public static string Cell(string page, string id)
        {
            // Needs id as the cell's first attribute, and the lazy match stops at the first
            // closing td.
            Match m = Regex.Match(page, "<td id=\"" + id + "\"[^>]*>(.*?)</td>", RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        public static string ErrorLog()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the first folder containing src, where the
            // site's App_Data lives.
            while (!Directory.Exists(Path.Combine(dir, "src")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string path = Path.Combine(dir, "src/product/OdinWebCommon/App_Data/ErrorLog.txt");
            // A missing log reads as empty, so the length baseline is 0.
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        private string Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = client.SendAsync(request).Result;
            string page = response.Content.ReadAsStringAsync().Result;
            // A failing status, or a 200 response that is the runtime's error page, throws with
            // the status and body.
            if (!response.IsSuccessStatusCode || page.Contains("Powered by Mono"))
            {
                throw new Exception("Error page (" + (int)response.StatusCode + "): " + page);
            }
            return page;
        }
    }
}
