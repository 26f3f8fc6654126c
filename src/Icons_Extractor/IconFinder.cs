using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace Icons_Extractor
{
    /// <summary>
    /// Keeps the URL and result count of the last request in fields, so one instance handles one
    /// query at a time.
    /// </summary>
    public class IconFinder
    {
        string StrURL = "";
        string pageCount = "";

        /// <summary>
        /// IconFinder API Key
        /// </summary>
        public string ApiKey;

        /// <summary>
        /// IconFinder Get icons generator
        /// </summary>
        /// <param name="Q">A search string.</param>
        /// <param name="C">Categorical search filtering: commercial, creative_commons_noncommercial, creative_commons_commercial, raw_vector, vector, human_interface_guidelines, or foss</param>
        /// <param name="P">Page of results, default is 1</param>
        /// <param name="Min">Minimum icon size. default is 1</param>
        /// <param name="Max">Maximum icon size. default is 128</param>
        /// <param name="Key">Developer API Key</param>
        /// <returns>List<string> with icons urls</returns>
        public List<string> GetIcons(string Q,string C,string P,string Min="1",string Max="128",string Key="123456")
        {
            List<string> Icons = new List<string>();

            StrURL = string.Format("http://www.iconfinder.com/xml/search/?q={0}&c={1}&p={2}&min={3}&max={4}&api_key={5}", Uri.EscapeDataString(Q), C, P, Min, Max, Key);

            // readXml also sets pageCount, so PageCount reflects this call only.
            List<string> found = GetXmlContent(readXml(StrURL));
            Icons.AddRange(found);
            return Icons;
        }

        /// <summary>
        /// Gets page number (not preview links)
        /// </summary>
        /// <returns>page number</returns>
        public string PageCount()
        {
            return pageCount;
        }

        List<string> GetXmlContent(StringReader sr)
        {
            List<string> icons = new List<string>();

            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs or external entities in the response are not fetched.
            doc.XmlResolver = null;

            try
            {
                doc.Load(sr);

                XmlNodeReader reader = new XmlNodeReader(doc);

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        string value = reader.ReadString();
                        // Any element whose text contains png is kept; nothing else checks the
                        // value.
                        if (value.Contains("png"))
                            icons.Add(value);                      
                    }
                }

                return icons;
            }
            catch (Exception)
            {
                throw;
            }
        }

        StringReader readXml(string sUrl)
        {
            StringReader res = null;

            HttpWebRequest httpReq = null;

            HttpWebResponse httpRes = null;

            StreamReader streamReader = null;

            // Cleared before the request, so a failed search leaves no count from the previous one.
            pageCount = String.Empty;

            try
            {
                httpReq = (HttpWebRequest)WebRequest.Create(sUrl);
                httpRes = (HttpWebResponse)httpReq.GetResponse();

                streamReader = new StreamReader(httpRes.GetResponseStream());
                string result = streamReader.ReadToEnd();

                res = new StringReader(result);

                MatchCollection pgNo = Regex.Matches(result, @"(<opensearch:totalResults>(\d+)</opensearch:totalResults>)", RegexOptions.IgnoreCase);

                // With several matches the last one wins; only the digits are kept.
                if (pgNo.Count > 0)
                    for (int i = 0; i <= pgNo.Count - 1; i++)
                        pageCount = pgNo[i].Groups[2].Value;

                return res;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The body is already copied into the StringReader, so closing these leaves the
                // returned reader usable.
                if (streamReader != null)
                    streamReader.Close();
                if (httpRes != null)
                    httpRes.Close();
            }
        }
    }
}
