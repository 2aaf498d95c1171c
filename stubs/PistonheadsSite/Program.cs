/*
 * Stand-in for the classifieds site, which can't be reached here: a small web server on
 * 127.0.0.1 that serves the ads of a file (one ad a line: id|title|seller|location|phone) as
 * search list pages (?page=N, a few ads a page, none past the end), each ad's own page, and a
 * sign-in form post (POST /login). An ad's phone shows only to a visitor signed in.
 * Usage: PistonheadsSite.exe ADS_FILE PORT USERNAME PASSWORD
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

public static class Program
{
    const int PageSize = 3;

    public static void Main(string[] args)
    {
        var ads = File.ReadAllLines(args[0]).Where(l => l.Trim() != "").Select(l => l.Split('|')).ToList();
        var token = Guid.NewGuid().ToString("N");
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{args[1]}/");
        listener.Start();
        Console.WriteLine($"Serving {ads.Count} ads on http://127.0.0.1:{args[1]}/search");
        while (true)
        {
            var ctx = listener.GetContext();
            var req = ctx.Request;
            var path = req.Url.AbsolutePath;
            var signedIn = req.Cookies["session"]?.Value == token;
            string html;
            if (req.HttpMethod == "POST" && path == "/login")
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(req.InputStream).ReadToEnd());
                if (form["username"] == args[2] && form["password"] == args[3])
                {
                    ctx.Response.AppendHeader("Set-Cookie", $"session={token}; Path=/");
                    html = "<p>Signed in</p>";
                }
                else
                {
                    ctx.Response.StatusCode = 401;
                    html = "<p>Wrong username or password</p>";
                }
            }
            else if (path.StartsWith("/ad/"))
            {
                var ad = ads.FirstOrDefault(a => a[0] == path.Substring(4));
                if (ad == null) ctx.Response.StatusCode = 404;
                html = ad == null ? "<p>Not found</p>" :
                    $"<h1>{E(ad[1])}</h1><p>Seller: <span class=\"seller\">{E(ad[2])}</span></p>" +
                    $"<p>Location: <span class=\"location\">{E(ad[3])}</span></p>" +
                    (signedIn ? $"<p>Phone: <span class=\"phone\">{E(ad[4])}</span></p>" : "<p>Sign in to see the phone</p>");
            }
            else
            {
                int.TryParse(req.QueryString["page"], out var page);
                var items = ads.Skip((Math.Max(page, 1) - 1) * PageSize).Take(PageSize).Select(a => $"<li><a class=\"ad\" href=\"/ad/{a[0]}\">{E(a[1])}</a></li>");
                html = $"<h1>Search</h1><ul>{string.Concat(items)}</ul>";
            }
            var bytes = Encoding.UTF8.GetBytes($"<!DOCTYPE html><html><body>{html}</body></html>");
            ctx.Response.ContentType = "text/html; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    static string E(string s) => WebUtility.HtmlEncode(s);
}
