// 替身：资源 API 服务器与通行证登录，只在本机 127.0.0.1 上供试用和测试，数据只存在内存中。
//   POST /resource/save、POST /resource/delete、GET /resource/list?rno=R：资源 API
//   POST /api/login/pw、POST /oauth2/userinfo：登录，用户与密码见 users.txt（每行“用户名 密码”）
// 用法：dotnet server.dll 端口
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

var port = args.Length > 0 ? args[0] : "51059";
var users = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "users.txt"))
    .Select(l => l.Split(' ', 2, StringSplitOptions.TrimEntries))
    .Where(p => p.Length == 2)
    .ToDictionary(p => p[0], p => p[1]);
var tokens = new Dictionary<string, string>();
var rows = new List<JsonObject>();
var nextId = 1;

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"stub server on http://127.0.0.1:{port}/");

while (true)
{
    var ctx = listener.GetContext();
    var req = ctx.Request;
    Console.WriteLine($"{req.HttpMethod} {req.RawUrl}");
    JsonNode answer = null;
    var status = 200;
    try
    {
        JsonObject body = null;
        if (req.HttpMethod == "POST")
        {
            using var reader = new StreamReader(req.InputStream, Encoding.UTF8);
            body = JsonNode.Parse(reader.ReadToEnd()) as JsonObject;
        }
        switch (req.Url.AbsolutePath)
        {
            case "/resource/save":
                {
                    var id = (int)body["id"];
                    if (id == 0)
                    {
                        id = nextId++;
                        body["id"] = id;
                        rows.Add(body);
                        answer = new JsonObject { ["success"] = true, ["message"] = "", ["insertId"] = id };
                        break;
                    }
                    var i = rows.FindIndex(r => (int)r["id"] == id);
                    if (i >= 0) rows[i] = body;
                    answer = new JsonObject { ["success"] = i >= 0, ["message"] = i >= 0 ? "" : "没有这条资源", ["insertId"] = 0 };
                    break;
                }
            case "/resource/delete":
                {
                    var removed = rows.RemoveAll(r => (int)r["id"] == (int)body["id"]) > 0;
                    answer = new JsonObject { ["success"] = removed, ["message"] = removed ? "" : "没有这条资源" };
                    break;
                }
            case "/resource/list":
                answer = new JsonArray(rows.Where(r => (string)r["rno"] == req.QueryString["rno"]).Select(r => r.DeepClone()).ToArray());
                break;
            case "/api/login/pw":
                if (users.TryGetValue((string)body["username"] ?? "", out var password) && password == (string)body["password"])
                {
                    var token = Guid.NewGuid().ToString("N");
                    tokens[token] = (string)body["username"];
                    answer = new JsonObject { ["access_token"] = token, ["expires_in"] = "7200", ["refresh_token"] = Guid.NewGuid().ToString("N") };
                }
                else status = 401;
                break;
            case "/oauth2/userinfo":
                if (tokens.TryGetValue((string)body["access_token"] ?? "", out var name))
                {
                    answer = new JsonObject { ["user_id"] = name, ["username"] = name };
                }
                else status = 401;
                break;
            default:
                status = 404;
                break;
        }
    }
    catch (Exception ex)
    {
        Console.WriteLine(ex.Message);
        status = 500;
    }
    ctx.Response.StatusCode = status;
    ctx.Response.ContentType = "application/json; charset=utf-8";
    var bytes = Encoding.UTF8.GetBytes(answer?.ToJsonString() ?? "{}");
    ctx.Response.OutputStream.Write(bytes);
    ctx.Response.Close();
}
