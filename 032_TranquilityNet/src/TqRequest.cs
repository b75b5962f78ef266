using Ardalis.GuardClauses;
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Web;
using Tranquility.Net.Media;

namespace Tranquility.Net
{
    public class TqRequest : IEquatable<TqRequest>
    {
        /// <summary>
        /// Holds scheme, host and path; its Query is overwritten from _query each time Url is read.
        /// </summary>
        private readonly UriBuilder _uriBuilder;
        /// <summary>
        /// The mutable query; every fluent method writes here, so changes show up only once Url is
        /// read.
        /// </summary>
        private readonly NameValueCollection _query;
        internal string Accept { get; set; } = "application/json";
        internal string ContentType { get; set; } = "application/json";
        internal bool CacheRequest { get; set; } = true;
        internal bool UseCache { get; set; } = true;

        public TqRequest(HttpClient httpClient, ConnectionInfo connectionInfo, string link)
        {
            Guard.Against.Null(httpClient, nameof(httpClient));
            Guard.Against.Null(connectionInfo, nameof(connectionInfo));
            Guard.Against.Null(link, nameof(link));

            HttpClient = httpClient;
            // Keeps its own ConnectionInfo instance built from the argument rather than the
            // caller's object.
            ConnectionInfo = new ConnectionInfo(connectionInfo);
            _uriBuilder = new UriBuilder(new Uri(Endpoint, link));
            _query = HttpUtility.ParseQueryString(_uriBuilder.Query);
            // A link that already carries _qc seeds Count, 5 in the example above. If _qc is
            // missing or not an integer, Count stays null.
            if (int.TryParse(_query.Get("_qc"), out var count))
            {
                Count = count;
            }
        }

        public TqRequest(TqRequest tqRequest, string link)
            : this(tqRequest.HttpClient, tqRequest.ConnectionInfo, link)
        {

        }

        internal int? Timeout { get; set; }
        internal HttpClient HttpClient { get; }
        internal ConnectionInfo ConnectionInfo { get; }
        internal Uri Endpoint => ConnectionInfo.Endpoint;
        internal AuthResult AuthResult => ConnectionInfo.AuthResult;
        public int? Count { get; private set; }

        public Uri Url
        {
            get
            {
                // Re-serialises _query on each read so the URI reflects all fluent edits made so
                // far.
                _uriBuilder.Query = _query.ToQueryString();
                return _uriBuilder.Uri;
            }
        }

        public TqRequest SortByAsc(string field)
        {
            // Set replaces any earlier _qs, so only the last sort call counts, e.g.
            // SortByAsc("name") gives _qs=name-asc.
            _query.Set("_qs", $"{field}-asc");
            return this;
        }

        public TqRequest SortByDesc(string field)
        {
            _query.Set("_qs", $"{field}-desc");
            return this;
        }

        public TqRequest WithEmbedded(string link)
        {
            var existingValue = _query.Get("_qe");
            string value;
            if (existingValue is object)
            {
                // Inserts before the final closing brace of the existing object. {"a":{}} has
                // length 8, so inserting at 7 after WithEmbedded("b") gives {"a":{},"b":{}}.
                value = existingValue.Insert(existingValue.Length - 1, $",\"{link}\":{{}}");
            }
            else
            {
                value = $"{{\"{link}\":{{}}}}";
            }

            _query.Set("_qe", value);

            return this;
        }

        public TqRequest WithField(string fieldName)
        {
            var existingValue = _query.Get("_qf");
            string value;
            if (existingValue is object)
            {
                // Accumulates a comma list, e.g. WithField("id") then WithField("name") gives
                // _qf=id,name.
                value = $"{existingValue},{fieldName}";
            }
            else
            {
                value = fieldName;
            }

            _query.Set("_qf", value);

            return this;
        }

        public TqRequest WithAdvancedFilter(AdvancedFilter advancedFilter)
        {
            _query.Set("_qa", advancedFilter.ToString());
            return this;
        }

        public TqRequest WithAccept(string type)
        {
            // Parse is called only to throw FormatException on a malformed type; it runs before
            // the assignment, so a bad value leaves Accept unchanged.
            MediaTypeWithQualityHeaderValue.Parse(type);
            Accept = type;
            return this;
        }

        public TqRequest WithContentType(string type)
        {
            var _ = MediaTypeHeaderValue.Parse(type);
            ContentType = type;
            return this;
        }

        public TqRequest WithFilter(Enum filterName, Enum filterValue)
        {
            // The query name and value come from each enum member's EnumMember value. A member
            // without one throws ArgumentNullException before anything is added.
            var name = filterName.GetAttribute<EnumMemberAttribute>()?.Value
                ?? throw new ArgumentNullException(nameof(filterName), "No name found for given enum!");
            var value = filterValue.GetAttribute<EnumMemberAttribute>()?.Value
                ?? throw new ArgumentNullException(nameof(filterValue), "No value found for given enum!");
            // Add, unlike the Set used by the sort and count methods, keeps earlier values, so
            // repeating a filter name keeps every value under that name.
            _query.Add(name, value);
            return this;
        }

        public TqRequest WithFilter(Enum filterName, Guid filterValue)
        {
            var name = (filterName.GetAttribute<EnumMemberAttribute>()?.Value)
                ?? throw new ArgumentNullException(nameof(filterName), "No name found for given enum!");
            _query.Add(name, filterValue.ToString());
            return this;
        }

        public TqRequest WithFilter(Enum filterName, string filterValue)
        {
            var name = (filterName.GetAttribute<EnumMemberAttribute>()?.Value)
                ?? throw new ArgumentNullException(nameof(filterName), "No name found for given enum!");
            _query.Add(name, filterValue);

            return this;
        }

        public TqRequest WithFilter(string filterName, Guid filterValue)
        {
            _query.Add(filterName, filterValue.ToString());
            return this;
        }

        public TqRequest WithFilter(string filterName, string filterValue)
        {
            _query.Add(filterName, filterValue);
            return this;
        }

        public TqRequest WithCount(int count)
        {
            // Writes _qc and Count together so the URL and the property agree; the invariant
            // culture keeps the digits free of locale formatting.
            _query.Set("_qc", count.ToString(CultureInfo.InvariantCulture));
            Count = count;
            return this;
        }

        public TqRequest WithSubscription(string subscriptionId)
        {
            _query.Set("_qi", subscriptionId);
            return this;
        }

        public TqRequest WithTimeout(int timeout)
        {
            // Only 1 through 1000 is accepted. Other values, e.g. 0 or 1001, are ignored silently
            // and the previous Timeout remains.
            if (timeout >= 1 && timeout <= 1000)
            {
                Timeout = timeout;
            }
            return this;
        }

        public TqRequest WithLinksOnly()
        {
            // Appends _qf=_links through Add rather than WithField, so any _qf already set stays
            // alongside it.
            return WithCount(0).WithFilter("_qf", "_links");
        }

        public TqRequest Fresh()
        {
            // The cache flags are one-shot: only the two GetAsync methods set them back to true
            // after a GET completes.
            UseCache = false;
            return this;
        }

        public TqRequest NoCache()
        {
            CacheRequest = false;
            return this;
        }

        private Stream SerializeToStream(object content)
        {
            if (content is null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            var stream = new MemoryStream();

            // JSON content writes explicit nulls only for PatchBase bodies, so a patch can send a
            // cleared field. Any other content type goes through BinaryFormatter.
            if (MediaTypes.IsJson(ContentType))
            {
                TranquilitySerializer.Serialize(stream, content, includeNulls: (content is PatchBase));
            }
            else
            {
                new BinaryFormatter().Serialize(stream, content);
            }
            // Rewinds the freshly written stream so the request sends the body from its first
            // byte.
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        [SuppressMessage("Style", "IDE0074:Use compound assignment", Justification = "No appropriate compound assignment")]
        public virtual async Task<T> GetAsync<T>() where T : TqResource
        {
            T result = await TqClient.PerformHttpRequestAsync<T>(HttpMethod.Get, this);
            CacheRequest = true;
            UseCache = true;
            return result;
        }

        [SuppressMessage("Style", "IDE0074:Use compound assignment", Justification = "No appropriate compound assignment")]
        public virtual async Task<TqResponse> GetAsync()
        {
            TqResponse result = await TqClient.PerformHttpRequestAsync(HttpMethod.Get, this, null);
            CacheRequest = true;
            UseCache = true;
            return result;
        }

        public virtual async Task<TqResponse> DeleteAsync()
        {
            return await TqClient.PerformHttpRequestAsync(HttpMethod.Delete, this, null);
        }

        public virtual async Task<TqResponse> PatchAsync(PatchBase patch)
        {
            // Forces JSON before serializing so SerializeToStream takes the JSON, null-including
            // branch; this content type also stays set on the request afterwards.
            ContentType = "application/json";
            return await TqClient.PerformHttpRequestAsync(new HttpMethod("PATCH"), this, SerializeToStream(patch));
        }

        public virtual async Task<TqResponse> PostAsync<T>(T resource) where T : TqResource
        {
            return await TqClient.PerformHttpRequestAsync(HttpMethod.Post, this, SerializeToStream(resource));
        }

        public virtual async Task<TqResponse> PostAsync(Stream content = null)
        {
            return await TqClient.PerformHttpRequestAsync(HttpMethod.Post, this, content);
        }

        public virtual async Task<TqResponse> PutAsync<T>(T resource) where T : TqResource
        {
            return await TqClient.PerformHttpRequestAsync(HttpMethod.Put, this, SerializeToStream(resource));
        }

        public virtual async Task<TqResponse> PutAsync(Stream content)
        {
            return await TqClient.PerformHttpRequestAsync(HttpMethod.Put, this, content);
        }

        /// <summary>
        /// ContentType, Timeout and the cache flags do not take part, so requests differing only in
        /// those compare equal.
        /// </summary>
        public bool Equals(TqRequest other) =>
            other != null
            && Accept == other.Accept
            && ConnectionInfo.Equals(other.ConnectionInfo)
            && Count == other.Count
            && Url == other.Url;

        public override bool Equals(object obj) => Equals(obj as TqRequest);

        /// <summary>
        /// Adds Endpoint and the HttpClient's hash to the fields used by Equals.
        /// </summary>
        public override int GetHashCode() => (Accept, ConnectionInfo, Count, Endpoint, HttpClient.GetHashCode(), Url).GetHashCode();

        public override string ToString() => $"Accept={Accept} Endpoint={Endpoint} Url={Url} AuthResult={AuthResult}";

        internal async Task<bool> AuthenticateAsync()
        {
            var authResult = await ConnectionInfo.Authenticator.AuthenticateAsync(HttpClient, Endpoint);
            return authResult.Authenticated;
        }

        /// <summary>
        /// The hash code as an invariant decimal string, so requests with equal hashed fields share
        /// a key.
        /// </summary>
        internal string Key => GetHashCode().ToString(CultureInfo.InvariantCulture);
    }
}
