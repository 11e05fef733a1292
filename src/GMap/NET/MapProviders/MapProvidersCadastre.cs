/*
 * Supplies map tiles from a single tile server. An abstract base fixes the Mercator projection and
 * a one-layer overlay list, and a concrete singleton builds each tile's URL from the zoom and tile
 * position, then fetches it over HTTP.
 */
using System;
using GMap.NET.Projections;

namespace GMap.NET.MapProviders
{
   public abstract class CadastreFranceMapProviderBase : GMapProvider
   {
      /// <summary>
      /// Each character is one server letter, so the index taken from this string in
      /// MakeTileImageUrl must fall in 0..2.
      /// </summary>
      protected static readonly string UrlServerLetters = "abc";

      protected CadastreFranceMapProviderBase()
      {
      }

      public override PureProjection Projection
      {
         get
         {
            return MercatorProjection.Instance;
         }
      }

      GMapProvider[] overlays;
      public override GMapProvider[] Overlays
      {
         get
         {
            // The array is built on first read and then kept, so every later call returns the same
            // instance, which holds only this provider.
            if (overlays == null)
            {
               overlays = new GMapProvider[] { this };
            }
            return overlays;
         }
      }
   }

   /// <summary>
   /// CadastreFrance provider
   /// </summary>
   public class CadastreFranceMapProvider : CadastreFranceMapProviderBase
   {
      public static readonly CadastreFranceMapProvider Instance;

      static readonly string UrlFormat = "http://tms.cadastre.openstreetmap.fr/*/tout/{1}/{2}/{3}.png";

      readonly Guid id = new Guid("881da1d0-bd88-489a-88cb-4f38808edeb1");
      readonly string name = "Cadastre France";

      CadastreFranceMapProvider()
      {
      }

      static CadastreFranceMapProvider() { Instance = new CadastreFranceMapProvider(); }

      #region GMapProvider Members

      public override Guid Id
      {
         get
         {
            return id;
         }
      }

      public override string Name
      {
         get
         {
            return name;
         }
      }

      /// <summary>
      /// Any exception is swallowed and reported as a null tile, whether it comes from building the
      /// URL (including a server index outside the letter string) or from the download.
      /// </summary>
      public override PureImage GetTileImage(GPoint pos, int zoom)
      {
         try
         {
            string url = MakeTileImageUrl(pos, zoom);
            return GetTileImageUsingHttp(url);
         }
         catch
         {
         }
         return null;
      }

      string MakeTileImageUrl(GPoint pos, int zoom)
      {
         // The arguments are letter, zoom, X and Y, so zoom, X and Y fill the {1}, {2} and {3}
         // path segments: zoom 5 at tile (16, 11) gives .../tout/5/16/11.png.
         return string.Format(UrlFormat, UrlServerLetters[GetServerNum(pos, 3)], zoom, pos.X, pos.Y);
      }

      #endregion
   }
}
