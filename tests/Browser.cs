/*
 * Drives the site at a fixed local address through one HttpClient whose cookie container carries
 * the sign-in between requests. Get, Post, PostBack and Click all end in Keep, which stores the
 * answered page and its path, so Post, Value, Text, Options and Rows work on the last page
 * fetched, and a form page must be fetched before it is posted. Post rebuilds that page's form
 * from its inputs and selects, lays the given values over them and posts back to the same path.
 * CallPageMethod and PostPlain return their answer without touching the kept page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// A signed-in visitor of the started site: keeps the cookies and the last page, and posts that
    /// page's form back with its fields as a browser would.
    /// </summary>
    public class Browser
    {
        /// <summary>
        /// Name prefix of the content page's controls; Post adds it to a short name that the page
        /// holds under it, and PostBack adds it to every event target.
        /// </summary>
        public const string Content = "ctl00$ContentPlaceHolder1$";
        public const string Site = "http://127.0.0.1:8080/";
        readonly HttpClient client;

        public string Page { get; private set; }
        public string Path { get; private set; }

        public Browser(bool signIn = true)
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site) };
            if (signIn)
                SignIn("admin", "admin123");
        }

        public string SignIn(string user, string password)
        {
            Get("Login.aspx");
            return Post(new Dictionary<string, string> { { "txtUserName", user }, { "txtPassword", password }, { "btnLogin", "Sign in" } });
        }

        public string Get(string path)
        {
            return Keep(client.GetAsync(path).Result);
        }

        string Keep(HttpResponseMessage response)
        {
            // Path of the final request after any redirect the handler followed, without its
            // leading slash so it resolves against Site: a redirect to /Default.aspx leaves
            // Default.aspx, where the next Post then goes.
            Path = response.RequestMessage.RequestUri.AbsolutePath.TrimStart('/');
            Page = response.Content.ReadAsStringAsync().Result;
            return Page;
        }

        /// <summary>Posts the form; a name that the content page's controls hold is given without its prefix.</summary>
        public string Post(Dictionary<string, string> values, string fileField = null, byte[] file = null)
        {
            Dictionary<string, string> form = Fields(Page);
            foreach (var pair in values)
                form[Page.Contains("name=\"" + Content + pair.Key + "\"") ? Content + pair.Key : pair.Key] = pair.Value;
            if (fileField == null)
                return Keep(client.PostAsync(Path, new FormUrlEncodedContent(form)).Result);
            var multipart = new MultipartFormDataContent();
            foreach (var pair in form)
                multipart.Add(new StringContent(pair.Value), pair.Key);
            // With a file field, every form field becomes a string part and the file one more part
            // under the prefixed field name; a null file sends an empty part with an empty file
            // name.
            var upload = new ByteArrayContent(file ?? new byte[0]);
            upload.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data")
            { Name = "\"" + Content + fileField + "\"", FileName = file == null ? "\"\"" : "\"product.png\"" };
            multipart.Add(upload);
            return Keep(client.PostAsync(Path, multipart).Result);
        }

        /// <summary>What a __doPostBack of this control with this argument sends.</summary>
        public string PostBack(string control, string argument = "", Dictionary<string, string> values = null)
        {
            var all = new Dictionary<string, string>(values ?? new Dictionary<string, string>());
            all["__EVENTTARGET"] = Content + control;
            all["__EVENTARGUMENT"] = argument;
            return Post(all);
        }

        /// <summary>Follows the first postback link with this text, as a click on it does.</summary>
        public string Click(string text, Dictionary<string, string> values = null, string grid = "")
        {
            // Takes the first link in page order whose text equals the given text; grid goes into
            // the pattern unescaped and only narrows the event target. For
            // href="javascript:__doPostBack(&#39;g$x&#39;,&#39;Page$2&#39;)">2</a>, Click("2")
            // posts target g$x and argument Page$2.
            Match link = Regex.Match(Page, "href=\"javascript:__doPostBack\\(&#39;([^&]*" + grid + "[^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(link.Success, "no link " + text);
            var all = new Dictionary<string, string>(values ?? new Dictionary<string, string>());
            all["__EVENTTARGET"] = link.Groups[1].Value;
            all["__EVENTARGUMENT"] = link.Groups[2].Value;
            return Post(all);
        }

        public string CallPageMethod(string page, string method, string json)
        {
            var body = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
            return client.PostAsync(page + "/" + method, body).Result.Content.ReadAsStringAsync().Result;
        }

        public string PostPlain(string path)
        {
            return client.PostAsync(path, new FormUrlEncodedContent(new Dictionary<string, string>())).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The text of the element whose id ends with this name.</summary>
        public string Text(string id)
        {
            // The id may have any prefix ending in an underscore and a trailing _0, so the first
            // row of a repeated control matches too; only the text before the first tag is taken.
            Match match = Regex.Match(Page, "id=\"(?:[^\"]*_)?" + id + "(?:_0)?\"[^>]*>([^<]*)<");
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }

        /// <summary>The texts of every element whose id ends with this name, as in a grid's rows.</summary>
        public List<string> Texts(string id)
        {
            return Regex.Matches(Page, "id=\"[^\"]*_" + id + "_\\d+\"[^>]*>([^<]*)<").Cast<Match>()
                .Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
        }

        /// <summary>The value of the input whose name ends with this name.</summary>
        public string Value(string name)
        {
            string value;
            // Takes the first field whose name ends with "$" and the name, or equals it; when none
            // does, the empty key is not found and null comes back, as it does for an unchecked
            // checkbox.
            return Fields(Page).TryGetValue(Fields(Page).Keys.FirstOrDefault(k => k.EndsWith("$" + name) || k == name) ?? "", out value) ? value : null;
        }

        /// <summary>The full name of the first field whose name ends with this name.</summary>
        public string FieldName(string name)
        {
            return Regex.Match(Page, "name=\"([^\"]*\\$" + Regex.Escape(name) + ")\"").Groups[1].Value;
        }

        /// <summary>The options of a drop-down list, value to text.</summary>
        public Dictionary<string, string> Options(string name)
        {
            // An option counts only if its value attribute ends the tag, and two options of one
            // value make ToDictionary throw; no matching select gives an empty dictionary.
            Match select = Regex.Match(Page, "<select name=\"[^\"]*" + Regex.Escape(name) + "\".*?</select>", RegexOptions.Singleline);
            return Regex.Matches(select.Value, "<option[^>]*value=\"([^\"]*)\">([^<]*)</option>").Cast<Match>()
                .ToDictionary(m => WebUtility.HtmlDecode(m.Groups[1].Value), m => WebUtility.HtmlDecode(m.Groups[2].Value));
        }

        /// <summary>The cells of each row of a grid or report, as their text.</summary>
        public List<string[]> Rows(string grid)
        {
            Match table = Regex.Match(Page, "id=\"[^\"]*" + grid + "\".*?</table>", RegexOptions.Singleline);
            // Reads from the first element whose id contains grid up to the next closing table
            // tag; inner tags are stripped, so <td><span>90.00</span></td> gives "90.00", and rows
            // without td cells, such as th header rows, are dropped.
            return Regex.Matches(table.Value, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(row => Regex.Matches(row.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(cell => WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
                .Where(cells => cells.Length > 0).ToList();
        }

        public string[] Row(string grid, string containing)
        {
            return Rows(grid).FirstOrDefault(cells => cells.Contains(containing));
        }

        static Dictionary<string, string> Fields(string page)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(page, "<input[^>]*>"))
            {
                string tag = input.Value;
                string name = Attribute(tag, "name"), type = Attribute(tag, "type") ?? "text";
                // Leaves out submit, button and file inputs and unchecked checkboxes; a checked
                // checkbox without a value sends "on", an input without a type counts as text, and
                // a later input of the same name replaces an earlier one.
                if (name == null || type == "submit" || type == "button" || type == "file")
                    continue;
                if (type == "checkbox" && !tag.Contains("checked"))
                    continue;
                fields[name] = Attribute(tag, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(page, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success)
                    option = Regex.Match(select.Value, "<option value=\"([^\"]*)\"");
                if (option.Success)
                    fields[WebUtility.HtmlDecode(select.Groups[1].Value)] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            return fields;
        }

        static string Attribute(string tag, string name)
        {
            // The whitespace before the name keeps "name" from matching inside data-name; only
            // double-quoted values are read.
            Match match = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }
    }
}
