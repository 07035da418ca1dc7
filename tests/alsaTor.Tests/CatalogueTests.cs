/*
 * Parses the sample catalogue files under stubs/www with MenuLoader.Read and checks, channel by
 * channel, the structure and fields the program reads from them. Read maps each settings address
 * onto a file URI under that folder. Each test then follows the files as the program does, from
 * configuration and category lists down to single items, building each next address from values
 * found in the previous file.
 */
using System;
using System.IO;
using System.Linq;
using alsaTor.Properties;
using alsaTor.V17;
using Xunit;

namespace alsaTor.Tests
{
    /// <summary>
    /// Chaque chaîne lue dans les fichiers du serveur de remplacement (stubs/www), aux adresses
    /// par défaut des paramètres, comme les lit MenuLoader, puis ce qu'en lit Window1.
    /// </summary>
    public class CatalogueTests
    {
        /// <summary>
        /// The prefix that Read strips from every settings address; an address that does not start
        /// with it fails the first assertion.
        /// </summary>
        private const string Server = "http://localhost:8080/";

        private static T Read<T>(string url)
        {
            Assert.StartsWith(Server, url);
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "www")))
            {
                // BaseDirectory ends with a separator; without the trim, GetDirectoryName would
                // return the same folder and the loop would never end.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            // The added slash keeps the last folder in the URI, so an address ending in
            // V17/config.xml maps to the file stubs/www/V17/config.xml.
            return MenuLoader.Read<T>(new Uri(Path.Combine(dir, "stubs", "www") + "/").AbsoluteUri + url.Substring(Server.Length));
        }

        [Theory]
        [InlineData("M6")]
        [InlineData("W9")]
        public void M6W9_CategoriesHoldShowsWithTheirProducts(string chaine)
        {
            config oConfig = Read<config>(Settings.Default.M6HomeUrl + chaine + "/config.xml");
            template_exchange_WEB catalogue = Read<template_exchange_WEB>(Settings.Default.M6HomeUrl + chaine + "/catalogue.xml");

            // EmissionHelper met le port avant le premier "/" du serveur et de l'application
            Assert.Contains("/", oConfig.stream.servername + oConfig.stream.application);
            Assert.True(catalogue.categorie.Length > 1);
            foreach (categorie cat in catalogue.categorie)
            {
                // Items[0] is the category name and Items[1] is not a category; shows start at
                // index 2, so more than two items means at least one show.
                Assert.IsType<string>(cat.Items[0]);
                Assert.IsNotType<categorie>(cat.Items[1]);
                Assert.True(cat.Items.Length > 2);
                foreach (categorie show in cat.Items.Skip(2))
                {
                    Assert.IsType<string>(show.Items[0]);
                    Assert.NotEmpty(show.produit);
                    // String concatenation never gives null, so this passes whenever diffusion and
                    // the first fichemedia can be reached; a missing one throws instead.
                    Assert.All(show.produit, p => Assert.NotNull(p.diffusion.date + p.fichemedia[0].video_url + p.fichemedia[0].nom));
                }
            }
        }

        [Fact]
        public void FTV_LeavesHaveNoSubcategoryAndEachEpisodeHasItsContent()
        {
            configuration oConfig = Read<configuration>(Settings.Default.FTVHomeUrl + "configuration.xml");
            catalogue catalogue = Read<catalogue>(Settings.Default.FTVHomeUrl + "catalogue.xml");

            Assert.StartsWith("http://", oConfig.basevideourls.basevideourl[0].urlmms);
            Assert.True(catalogue.FTcategorie.Length > 1);
            // leaf is the first top-level category without subcategories; third is the first
            // category two levels down, and it must have none of its own.
            FTcategorie leaf = catalogue.FTcategorie.First(c => c.souscategorie == null);
            FTcategorie third = catalogue.FTcategorie.SelectMany(c => c.souscategorie ?? new FTcategorie[0])
                .Where(s => s.souscategorie != null).SelectMany(s => s.souscategorie).First();
            Assert.Null(third.souscategorie);

            foreach (FTcategorie c in new[] { leaf, third })
            {
                // Each category's episode list is a file named after its id.
                vignettelist list = Read<vignettelist>(Settings.Default.FTVHomeUrl + "vignettes/" + c.id + ".xml");
                Assert.NotEmpty(list.vignette);
                foreach (vignettelistVignette v in list.vignette)
                {
                    // Either date must hold a T, the letter that separates date from time.
                    Assert.Contains("T", v.datediffusion + v.datedepublication);
                    Assert.NotNull(v.titrecourt + v.accroche + v.images[0].reg_img_url);
                    contenu emission = Read<contenu>(Settings.Default.FTVGetVideo + v.idcontenu);
                    Assert.NotNull(emission.urls[0].urlvideo);
                    Assert.NotNull(emission.vignette[0].duree);
                }
            }
        }

        [Fact]
        public void V17_FoldersListMediasFoundInTheMediaList()
        {
            alsaTor.V17.config oConfig = Read<alsaTor.V17.config>(Settings.Default.V17HomeUrl + "/config.xml");
            webVirgin17 structure = Read<webVirgin17>(Settings.Default.V17HomeUrl + "/structure.xml");
            medias medias = Read<medias>(Settings.Default.V17HomeUrl + "/medias.xml");

            Assert.StartsWith("rtmp://", oConfig.application.streamingServer);
            Assert.True(structure.Items.Length > 1);
            foreach (folder f in structure.Items)
            {
                Assert.NotNull(f.name);
                foreach (folderMediasMedia m in f.medias)
                {
                    // Single requires each media id in a folder to match exactly one entry of
                    // medias.xml; no match or a duplicate throws.
                    mediasMedia media = medias.Items.Single(x => x.mediaID == m.mediaID);
                    // EmissionHelper retire les millisecondes de la durée
                    Assert.True(media.duration.Length > 3);
                    Assert.NotNull(media.programme + media.title + media.HDMediaURL + media.images[0].Value);
                }
            }
        }

        [Fact]
        public void TF1_CategoriesLeadToVideosOfEveryUrlKind()
        {
            TF1Categorie[] categories = Read<TF1Categorie[]>(Settings.Default.TF1HomeUrl);

            Assert.True(categories.Length > 1);
            // One video list per category, its address built from TF1WatInterface, then the Id,
            // then TF1GetUrlParam.
            WatObject[] videos = categories.SelectMany(c => Read<WatObject[]>(Settings.Default.TF1WatInterface + c.Id + Settings.Default.TF1GetUrlParam)).ToArray();
            Assert.All(categories, c => Assert.NotNull(c.Name));
            Assert.All(videos, v => Assert.Equal(v.Title, v.ToString()));
            Assert.All(videos, v => Assert.True(v.Duration > 0));
            // The three URL kinds are checked: no HD address with an http Url, a single rtmp HD
            // address, and an HD value of two comma-separated parts, as a,b splits into 2.
            Assert.Contains(videos, v => v.HDUrl == null && v.Url.StartsWith("http://"));
            Assert.Contains(videos, v => v.HDUrl != null && v.HDUrl.StartsWith("rtmp://") && !v.HDUrl.Contains(","));
            Assert.Contains(videos, v => v.HDUrl != null && v.HDUrl.Split(',').Length == 2);
        }

        [Fact]
        public void Arte_VideosHoldWhatConvertArteReads()
        {
            videos videos = Read<videos>(Settings.Default.ArteHomeUrl + "videos.xml");

            Assert.NotEmpty(videos.video);
            Assert.All(videos.video, v => Assert.Contains("T", v.startDate + v.offlineDate));
            Assert.All(videos.video, v => Assert.NotNull(v.bigTitle + v.title + v.previewPictureURL));
        }
    }
}
