using System;
using System.Data.SqlClient;
using System.Reflection;
using Xunit;

// The program keeps its settings and user in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cello.Tests
{
	/// <summary>
	/// Signs the tests in to the database stand-in started by 001_Cello/db/start.sh, as admin.
	/// Tests begin behind the licence: the settings are opened as Setting.StartUp opens them, and
	/// the licence is not asked for.
	/// </summary>
	static class Database
	{
		static bool signedIn;

		public static void SignIn()
		{
			if (signedIn)
				return;
			// The program's error dialogs go to the console, so that a test never waits on one.
			Log.SuppressMessages = true;
			// CELLO_PORT: the stand-in's port when it is not 14330 (as 001_Cello/db/start.sh takes it).
			Setting.Application.SetFieldValue("ServerName", "127.0.0.1," + (System.Environment.GetEnvironmentVariable("CELLO_PORT") ?? "14330"));
			Setting.Application.SetFieldValue("DatabaseName", "Cello");
			AppConfig.UserName = "admin";
			AppConfig.Password = "admin";
			Setting global = new Setting();
			Assert.True(global.Open());
			typeof(Setting).GetField("global", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, global);
			Security.Initialize(new User("admin"));
			signedIn = true;
		}

		/// <summary>Runs SQL in the named database with the values as @p0, @p1...; gives back the first column of its first row.</summary>
		public static object Scalar(string database, string sql, params object[] values)
		{
			SignIn();
			using (SqlConnection connection = new SqlConnection(Setting.Application.GetDatabaseConnectionString(database)))
			using (SqlCommand command = new SqlCommand(sql, connection))
			{
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@p" + i, values[i]);
				connection.Open();
				return command.ExecuteScalar();
			}
		}

		/// <summary>Runs SQL in the program's database with the values as @p0, @p1...; gives back the first column of its first row.</summary>
		public static int Insert(string sql, params object[] values)
		{
			return Convert.ToInt32(Scalar("Cello", sql, values));
		}

		/// <summary>A field of the object's type or of a type it derives from, private or not.</summary>
		public static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}
	}
}
