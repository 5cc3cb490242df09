using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BaseChurchApp.Models;
using Newtonsoft.Json.Linq;

namespace BaseChurchApp.Services
{
    /// <summary>
    /// Client of the video API at App.youtubeapiurl: the church channel's videos, newest first.
    /// A failed request gives an empty list, as ObvaTraApis does.
    /// </summary>
    public class YoutubeApi
    {
        const string ChannelId = "UCexamplechannel000000000";
        static readonly HttpClient client = new HttpClient();

        public async Task<List<Sermon>> GetSermons()
        {
            try
            {
                var response = await client.GetAsync($"{App.youtubeapiurl.TrimEnd('/')}/youtube/v3/search?part=snippet" +
                    $"&channelId={ChannelId}&type=video&order=date&maxResults=50&key={App.youtubeapikey}");
                if (!response.IsSuccessStatusCode)
                    return new List<Sermon>();
                var answer = JObject.Parse(await response.Content.ReadAsStringAsync());
                // Each search item gives its video id, its snippet and the snippet's thumbnails.
                return answer["items"].Select(item => new Sermon
                {
                    id = (string)item["id"]["videoId"],
                    Title = (string)item["snippet"]["title"],
                    Description = (string)item["snippet"]["description"],
                    date = (DateTime)item["snippet"]["publishedAt"],
                    ImagePath = (string)item["snippet"]["thumbnails"]["high"]["url"],
                    FilePath = "https://www.youtube.com/embed/" + (string)item["id"]["videoId"]
                }).ToList();
            }
            catch (Exception)
            {
                return new List<Sermon>();
            }
        }
    }
}
