/*
 * Holds the texts shown to the user: status lines, folder prompts, confirmation questions and the
 * two message box titles.
 */
using System;
using System.Windows.Forms;

namespace MIS
{
	public static class TMessages
	{
		/// <summary>
		/// Texts holding %NAME% keep that marker as written; nothing in this class replaces it with
		/// a file name.
		/// </summary>
		public static string _FileLoadFailed = "Loading file '%NAME%' failed.";
		public static string _FileLoadSuccess = "Successful loading file '%NAME%'.";
		public static string _FileConvertFailed = "Converting file '%NAME%' failed.";
		public static string _FileConvertSuccess = "Successful converting file '%NAME%'.";
		public static string _FileDeleteFailed = "Deleting file '%NAME%' failed.";
		public static string _FileDeleteSuccess = "Successful deleting file '%NAME%'.";
		public static string _ScanSystem = "Scanning system in progress. Please wait ...";
		public static string _FolderOpen_Browse = "Please choose other working folder you wish.";
		public static string _FolderOpen_Save = "Please choose any folder where you wish to store the converted file.";

		/// <summary>
		/// These are plain static fields and can be reassigned at run time; TMUIMG shows _ReWrite
		/// before replacing an existing output file.
		/// </summary>
		public static class SQuestion
		{
			public static string _Quit = "Please confirm exit from the program 'MU Image Skinner'." + Environment.NewLine + "Are you sure?";
			public static string _ClearRegEdit = "Please confirm deleting saved settings." + Environment.NewLine + "Please confirm...";
			public static string _Delete = "Please confirm deleting file '%NAME%'." + Environment.NewLine + "The file will be permanently deleted!";
			public static string _ReWrite = "You're going to overwrite the existing file. Please confirm.";
		}
		/// <summary>
		/// Constants, unlike the fields above; TMUIMG.SMB picks one of them from its _Caption code,
		/// 0 for _Message and 1 for _Question.
		/// </summary>
		public static class SCaption
		{
			public const string _Question = "[Question] MU Image Skinner";
			public const string _Message = "[Message] MU Image Skinner";
		}
	}
}
