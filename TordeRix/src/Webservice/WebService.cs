/*
 * Sends JSON requests with GET, POST, PUT or DELETE to Constant.BaseUrl plus a relative method
 * path and wraps the reply in a Rest_Response. Each call creates its own HttpClient with a
 * 60-second timeout and a JSON Accept header. A bearer token from Constant.Token is added when
 * requested, and GET and POST also send a "userid" header when the logged-in user id is positive.
 * On a non-success status, if a token was used and IsExpired reports it lapsed, the main page is
 * replaced by a login page. An exception is then thrown and caught in the same method and logged
 * to App Center Analytics, so the caller gets back the Rest_Response created at the start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Views;
using Xamarin.Forms;

namespace TordeRix.Webservice
{
    public static class WebService
    {
        /// <summary>
        /// Static content type.
        /// </summary>
        public static string encoding = "application/json";
        /// <summary>
        /// Posts the data.
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="body">Body.</param>
        /// <param name="methodUrl">Method URL.</param>
        public static async Task<Rest_Response> PostData(object body, string methodUrl, bool Istoken)
        {
            Rest_Response resp = new Rest_Response();
            string url = string.Empty;
            string response_text = string.Empty;
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.Timeout = TimeSpan.FromSeconds(60);
                url = Constant.BaseUrl + methodUrl;
                StringContent post_content = null;
                if (body != null)
                    post_content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, encoding);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(encoding)
                );
              
                // When LoginModel is null the lifted comparison is false, so the header is skipped
                // rather than throwing.
                if(Constant.LoginModel?.userId>0)
                	 httpClient.DefaultRequestHeaders.Add("userid",Constant.LoginModel.userId.ToString());

                if (Istoken)
                {
                    var header = new AuthenticationHeaderValue("bearer", Constant.Token);
                    httpClient.DefaultRequestHeaders.Authorization = header;
                }
                HttpResponseMessage response = await httpClient.PostAsync(url, post_content);
                // The body is read before the status check but is kept in resp only on success.
                response_text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    // For example, a 401 with an expired token redirects to login, sets
                    // ErrorMessage to "Unauthorized" and logs "401 - Unauthorized".
                    if (Istoken && IsExpired(Constant.Token))
                    {
                        await RedirectToLoginPage();           
                    }               
					// ErrorMessage is the only field this method fills on an HTTP failure.
					// status_code and response_body are left unassigned, so callers that check for
					// 200 treat the call as failed.
					resp.ErrorMessage = response.ReasonPhrase;
                    throw new Exception(((int)response.StatusCode).ToString() + " - " + response.ReasonPhrase);
                }
                httpClient.Dispose();

                // Counts characters of the decoded string, not bytes: a body of "é" gives 1.
                if (!String.IsNullOrEmpty(response_text))
                    resp.content_length = response_text.Length;
                else
                    resp.content_length = 0;
                resp.content_type = encoding;
                resp.response_body = response_text;
                // Assigned only on this success path, so it always holds a 2xx code when set here.
                resp.status_code = (int)response.StatusCode;
            }
            catch (Exception ex)
            {
                // Every exception ends here, including timeouts after 60 seconds.
                // Only the message and the relative method URL are sent, not the body.
                Analytics.TrackEvent("PostApiError", new Dictionary<string, string>() {
                    {"response(url)",ex.Message+"("+methodUrl+")"}
                });


            }
            return resp;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="methodUrl">Method URL.</param>
        public static async Task<Rest_Response> GetData(string methodUrl, bool Istoken)
        {
            Rest_Response resp = new Rest_Response();
            string response_text = string.Empty;
            string url = string.Empty;
            try
            {
                var httpClient = new HttpClient();
				httpClient.Timeout = TimeSpan.FromSeconds(60);
				httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(encoding)
                );
                if (Constant.LoginModel?.userId > 0)
                    httpClient.DefaultRequestHeaders.Add("userid", Constant.LoginModel.userId.ToString());
                if (Istoken)
                {
                    var header = new AuthenticationHeaderValue("bearer", Constant.Token);
                    httpClient.DefaultRequestHeaders.Authorization = header;
                }
                url = Constant.BaseUrl + methodUrl;
                HttpResponseMessage response = await httpClient.GetAsync(url);
                response_text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    if (Istoken && IsExpired(Constant.Token))
                    {
                        await RedirectToLoginPage();
                    }
                    resp.ErrorMessage = response.ReasonPhrase;
                    throw new Exception(((int)response.StatusCode).ToString() + " - " + response.ReasonPhrase);

                }
                if (!String.IsNullOrEmpty(response_text))
                    resp.content_length = response_text.Length;
                else
                    resp.content_length = 0;
                resp.content_type = encoding;
                resp.response_body = response_text;
                resp.status_code = (int)response.StatusCode;
            }
            catch (Exception ex)
            {
                Analytics.TrackEvent("GetApiError", new Dictionary<string, string>() {
                    {"response(url)",ex.Message+"("+methodUrl+")"}
                });
            }
            return resp;

        }

        /// <summary>
        /// Unlike POST and GET, no "userid" header is added here.
        /// </summary>
        public static async Task<Rest_Response> PutData(object body, string methodUrl, bool Istoken)
        {
            Rest_Response resp = new Rest_Response();
            string url = string.Empty;
            string response_text = string.Empty;
            try
            {
                HttpClient httpClient = new HttpClient();
				httpClient.Timeout = TimeSpan.FromSeconds(60);
				url = Constant.BaseUrl + methodUrl;
                StringContent post_content = null;
                if (body != null)
                    post_content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, encoding);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(encoding)
                );
                if (Istoken)
                {
                    var header = new AuthenticationHeaderValue("bearer", Constant.Token);
                    httpClient.DefaultRequestHeaders.Authorization = header;
                }
                HttpResponseMessage response = await httpClient.PutAsync(url, post_content);
                response_text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    if (Istoken && IsExpired(Constant.Token))
                    {
                        await RedirectToLoginPage();
                    }
                    resp.ErrorMessage = response.ReasonPhrase;
                    throw new Exception(((int)response.StatusCode).ToString() + " - " + response.ReasonPhrase);

                }
                httpClient.Dispose();

                if (!String.IsNullOrEmpty(response_text))
                    resp.content_length = response_text.Length;
                else
                    resp.content_length = 0;
                resp.content_type = encoding;
                resp.response_body = response_text;
                resp.status_code = (int)response.StatusCode;
            }
            catch (Exception ex)
            {
                Analytics.TrackEvent("PutApiError", new Dictionary<string, string>() {
                    {"response(url)",ex.Message+"("+methodUrl+")"}
                });


            }
            return resp;
        }

        /// <summary>
        /// Builds an HttpRequestMessage so a DELETE can carry a JSON body. A malformed URL makes
        /// the Uri constructor throw, which lands in the catch.
        /// </summary>
        public static async Task<Rest_Response> DeleteData(object body, string methodUrl, bool Istoken)
        {
            Rest_Response resp = new Rest_Response();
            string url = string.Empty;
            string response_text = string.Empty;
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.Timeout = TimeSpan.FromSeconds(60);
                url = Constant.BaseUrl + methodUrl;
                StringContent post_content = null;
                if (body != null)
                    post_content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, encoding);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(encoding)
                );
              
                if (Istoken)
                {
                    var header = new AuthenticationHeaderValue("bearer", Constant.Token);
                    httpClient.DefaultRequestHeaders.Authorization = header;
                }
                var request = new HttpRequestMessage()
                {
                    Method = HttpMethod.Delete,
                    RequestUri = new Uri(url),
                    Content = post_content
                };
                HttpResponseMessage response = await httpClient.SendAsync(request);
                response_text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    if (Istoken && IsExpired(Constant.Token))
                    {
                        await RedirectToLoginPage();
                    }
                    resp.ErrorMessage = response.ReasonPhrase;
                    throw new Exception(((int)response.StatusCode).ToString() + " - " + response.ReasonPhrase);
                }
                httpClient.Dispose();

                if (!String.IsNullOrEmpty(response_text))
                    resp.content_length = response_text.Length;
                else
                    resp.content_length = 0;
                resp.content_type = encoding;
                resp.response_body = response_text;
                resp.status_code = (int)response.StatusCode;
            }
            catch (Exception ex)
            {
                Analytics.TrackEvent("DeleteApiError", new Dictionary<string, string>() {
                    {"response(url)",ex.Message+"("+methodUrl+")"}
                });


            }
            return resp;
        }

        /// <summary>
        /// Treats the text between the first and last dot as the payload of a JWT-style token. It
        /// base64-decodes that text, extracts the numeric "exp" claim and compares it with the
        /// current UTC time. A null or empty token counts as expired.
        /// </summary>
        public static bool IsExpired(string token)
        {
            if (token == null || "".Equals(token))
            {
                return true;
            }

            // For "aaa.bbbb.cc", iFrom is 4 and iTo is 8, giving the segment "bbbb".
            int iFrom = token.IndexOf('.') + 1;
            int iTo = token.LastIndexOf('.');

            var data = token.Substring(iFrom, iTo - iFrom);

            // The segment is base64url: its URL-safe characters ('-', '_') are mapped back, then it is
            // padded to a multiple of 4 for FromBase64String (a 10-character segment gets two '=').
            data = data.Replace('-', '+').Replace('_', '/');
            while (data.Length % 4 != 0)
            {
                data += '=';
            }

            // ASCII decoding turns non-ASCII bytes into '?', which does not affect the digits of
            // the "exp" value.
            var x = System.Text.Encoding.ASCII.GetString(System.Convert.FromBase64String(data).ToArray());

            // Matches only when the digits follow "exp": directly, with no space. Group 2 is the
            // digit run.
            Regex rgx = new Regex("(\"exp\":)([0-9]{1,})");
            var timestamp = Convert.ToInt64(rgx.Match(x).Groups[2].Value);
            var epoch = new DateTime(1970, 1, 1);
            // exp is read as seconds since the Unix epoch: 3600 gives the epoch plus one hour.
            var tokenDate = epoch.AddSeconds(timestamp);
            var now = DateTime.UtcNow;
            // DateTime.Compare compares ticks and ignores Kind. An expiry exactly equal to now is
            // not expired, because the test is strictly less than zero.
            return DateTime.Compare(tokenDate, now) < 0;
        }

        /// <summary>
        /// Contains no await, so it runs synchronously. It swaps the whole main page, which
        /// discards the current navigation stack.
        /// </summary>
        async static Task RedirectToLoginPage()
        {
            Application.Current.MainPage = new NavigationPage(new LoginPage(true));
        }
    }
}
