using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Tranquility.Net
{
    /// <summary>
    /// A type of resource that can contain other resources.
    /// </summary>
    public abstract class TqResourceCollection : TqResource
    {
        /// <summary>
        /// Null when the response carries no header; the paging methods then return null instead of
        /// following a link.
        /// </summary>
        [JsonProperty(PropertyName = "collection_header")]
        [JsonPropertyName("collection_header")]
        public TqCollectionHeader CollectionHeader { get; set; }

        /// <summary>
        /// Gets the next page
        /// </summary>
        public async Task<TResource> GetNextPageAsync<TResource>() where TResource : TqResource
        {
            if (CollectionHeader == null)
            {
                return null;
            }

            // CollectionHeader.UseRel throws TqLinkUnavailableException on the last page, where
            // there is no rel/next link.
            return await CollectionHeader.UseRel("rel/next").GetAsync<TResource>();
        }

        /// <summary>
        /// Gets the previous page
        /// </summary>
        public async Task<TResource> GetPrevPageAsync<TResource>() where TResource : TqResource
        {
            if (CollectionHeader == null)
            {
                return null;
            }

            // On the first page rel/prev is absent, so this throws TqLinkUnavailableException
            // rather than returning null.
            return await CollectionHeader.UseRel("rel/prev").GetAsync<TResource>();
        }

        /// <summary>
        /// Returns the number of items in the collection itself -- not to confused
        /// with the number of items reported in the collection header. This is
        /// useful especially when paging.
        /// </summary>
        public abstract int NumItems { get; }

        /// <summary>
        /// Gets key name of the entity returned by this collection resource.
        /// </summary>
        public abstract string ItemPropertyName { get; }

        /// <summary>
        /// Gets the items inside of the collection. This method will throw
        /// if the supplied type is not this collection's type.
        /// </summary>
        /// <typeparam name="TResource">Type of the entity as defined as "_type" in this collections items.</typeparam>
        /// <returns></returns>
        public abstract IReadOnlyList<TResource> GetItems<TResource>() where TResource : TqResource;

        // Called internally for GetAll (i.e. iterating multiple pages in the collection).
        internal abstract void Join(TqResourceCollection other);
    }
}
