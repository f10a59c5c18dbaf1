/*
 * Shared naming values: a file and folder name, three feature image names, a feature count, and
 * the lookup keys for each feature's text, image and three link variants.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace CustomPromotion
{
	static public class Constants
	{
		/// <summary>
		/// These are static fields rather than const, so they can be reassigned at run time.
		/// </summary>
		static public string XmlFileName = "CustomPromotion";
		static public string FolderName = "CustomPromotion";
		static public string MainMenuFeatureImageName = "MainMenuFeatureImage";
		static public string MoreGamesFirstFeatureImageName  = "MoreGamesFirstFeatureImage";
		static public string MoreGamesSecondFeatureImageName = "MoreGamesSecondFeatureImage";
		/// <summary>
		/// Equals the number of feature groups below; adding a group means raising this too.
		/// </summary>
		static public int FeatureTypeCount = 3;
		/// <summary>
		/// Every group builds its five keys from one prefix plus the same suffixes, keeping keys
		/// parallel across groups.
		/// </summary>
		static public string MainMenuFeatureTextKey 			= "mangFeat_txt";
		static public string MainMenuFeatureImageKey 			= "mangFeat_img";
		static public string MainMenuFeatureAmzLinkTextKey 		= "mangFeat_link_amz";
		static public string MainMenuFeatureAndLinkTextKey 		= "mangFeat_link_and";
		static public string MainMenuFeatureIOsLinkTextKey 		= "mangFeat_link_ios";
		static public string MoreGamesFirstFeatureTextKey 		= "mang1_txt";
		static public string MoreGamesFirstFeatureImageKey 		= "mang1_img";
		static public string MoreGamesFirstFeatureAmzLinkTextKey	= "mang1_link_amz";
		static public string MoreGamesFirstFeatureAndLinkTextKey	= "mang1_link_and";
		static public string MoreGamesFirstFeatureIOsLinkTextKey	= "mang1_link_ios";
		static public string MoreGamesSecondFeatureTextKey 			= "mang2_txt";
		static public string MoreGamesSecondFeatureImageKey 		= "mang2_img";
		static public string MoreGamesSecondFeatureAmzLinkTextKey	= "mang2_link_amz";
		static public string MoreGamesSecondFeatureAndLinkTextKey	= "mang2_link_and";
		static public string MoreGamesSecondFeatureIOsLinkTextKey	= "mang2_link_ios";
	}
}
