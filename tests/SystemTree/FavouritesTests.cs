using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using Xunit;

namespace Tests.SystemTree
{
    /// <summary>
    /// The favourites the tree's favourites view shows: the add-to-favourites command hands the node's
    /// object to the favourites controller, which keeps one favourite an id and tells the view.
    /// </summary>
    public class FavouritesTests
    {
        private static Gid Camera(int n)
        {
            return new GidProtoConvert { Id = new Guid(n, 0, 0, new byte[8]).ToByteArray(), Type = GidType.Device };
        }

        [Fact]
        public void AFavouriteIsKeptOnceAnIdAndTheViewAndItsNodeAreTold()
        {
            using (var favourites = new FavouritesVC())
            {
                var added = new List<SiteObject>();
                favourites.FavouritesListChanged += (list, removed) => added.AddRange(list);
                SiteObject renamed = null;
                favourites.FavouriteChanged[Camera(1)] += favourite => renamed = favourite;

                favourites.AddFavourite(new SiteObject(Camera(1), "lobby"));
                favourites.AddFavourite(new SiteObject(Camera(2), "gate"));
                favourites.AddFavourite(new SiteObject(Camera(1), "lobby east"));

                Assert.Equal(new[] { "lobby", "gate", "lobby east" }, added.Select(favourite => favourite.Name));
                Assert.Equal(new[] { "gate", "lobby east" }, favourites.Favourites.Select(favourite => favourite.Name).OrderBy(name => name));
                Assert.Equal("lobby east", renamed.Name);
                Assert.Equal("gate", favourites.GetFavourite(Camera(2)).Name);

                favourites.RemoveFavourite(Camera(1));
                Assert.Null(favourites.GetFavourite(Camera(1)));
                Assert.Equal(new[] { "gate" }, favourites.Favourites.Select(favourite => favourite.Name));
            }
        }
    }
}
