/*
 * Hosts the Web API routes on an HttpListener. Each incoming request is copied into an
 * HttpRequestMessage and run in memory through the HttpServer from CreateServer. Its status,
 * content type and body are then copied back to the listener's response. Requests are served one
 * at a time on the main thread.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
namespace MedicalManage {
    public static class Program {
        public static HttpServer CreateServer() {
            var config = new HttpConfiguration();
            // The action comes from the URL path, as in api/HealthCheckup/QueryHealthCheckupList,
            // not from the HTTP verb.
            config.Routes.MapHttpRoute("Api", "api/{controller}/{action}");
            return new HttpServer(config);
        }

        public static void Main(string[] args) {
            var invoker = new HttpMessageInvoker(CreateServer());
            var listener = new HttpListener();
            // The first argument, if given, replaces the listening prefix.
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:5000/");
            listener.Start();
            while (true) {
                var context = listener.GetContext();
                try {
                    var request = new HttpRequestMessage(new HttpMethod(context.Request.HttpMethod), context.Request.Url) {
                        Content = new StreamContent(context.Request.InputStream)
                    };
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", context.Request.ContentType);
                    // Blocking here keeps the loop serial, and a failure surfaces as an exception
                    // that the catch below logs.
                    var response = invoker.SendAsync(request, default).Result;
                    context.Response.StatusCode = (int)response.StatusCode;
                    context.Response.ContentType = response.Content?.Headers.ContentType?.ToString();
                    response.Content?.CopyToAsync(context.Response.OutputStream).Wait();
                    context.Response.Close();
                } catch (Exception e) { // e.g. one that Mono already answered
                    Console.Error.WriteLine(e.Message);
                }
            }
        }
    }
}
