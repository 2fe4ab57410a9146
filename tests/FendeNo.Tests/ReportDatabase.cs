/*
 * Builds a temporary SQLite report database for the tests. The constructor runs the schema script,
 * then inserts profile, workout and nutrition rows dated as day offsets from ReportDate. Each
 * insert goes through Execute, which opens its own connection for every statement. Conn wraps the
 * file path in the Jet connection string that the report controls take, and Dispose deletes both
 * temporary files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Mono.Data.Sqlite;

namespace FendeNo.Tests
{
	// A .soldetra database in a temporary file, made from the schema that ships with the reports,
	// with a few days of rows around the report date
	public class ReportDatabase : IDisposable
	{
		public static readonly DateTime ReportDate = new DateTime(2026, 3, 15);
		public readonly string File = Path.GetTempFileName();
		public readonly string Photo = Path.GetTempFileName();

		public string Conn
		{
			get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + File; }
		}

		public ReportDatabase(string measurementSystem)
		{
			// The solid magenta photo lets the print tests count its pixels on a rendered page.
			using (Bitmap photo = new Bitmap(40, 30))
			using (Graphics g = Graphics.FromImage(photo))
			{
				g.Clear(Color.Magenta);
				photo.Save(Photo, ImageFormat.Png);
			}
			Execute(System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "soldetra.sql")));
			// The row 5 days after the report date lies past it, so the tests expect the values of
			// the day 0 row: 74 kg, 19% fat, BMI 23.7.
			Profile(-40, 80, 25, 26, measurementSystem);
			Profile(-10, 75, 20, 24, measurementSystem);
			Profile(0, 74, 19, 23.7, measurementSystem);
			Profile(5, 90, 30, 28, measurementSystem);
			// Two rows share day -1, so per-day sums show: 300 + 200 gives the 500 the tests
			// expect, and the day -30 row falls outside a 28-day window.
			Execute("INSERT INTO WorkoutTable VALUES (@p0, 300), (@p0, 200), (@p1, 250), (@p2, 999)", Day(-1), Day(-2), Day(-30));
			Execute("INSERT INTO NutritionTable VALUES (@p0, 1500, 150, 100, 50), (@p0, 500, 50, 20, 10), (@p1, 1800, 180, 90, 60), "
			        + "(@p2, 1600, 160, 80, 40), (@p3, 3000, 300, 150, 100), (@p4, 2500, 250, 120, 80)",
				Day(-1), Day(-2), Day(-30), Day(-40), Day(-100));
		}

		public static DateTime Day(int days)
		{
			return ReportDate.AddDays(days);
		}

		private void Profile(int day, double weight, double bodyFat, double bmi, string measurementSystem)
		{
			Execute("INSERT INTO ProfileTable VALUES (@p0, 'Anna', @p1, @p2, 'Female', @p3, @p4, @p5, 100, 80, 15, 2000, 30, 50, 20)",
				Day(day), Photo, measurementSystem, bmi, weight, bodyFat);
		}

		public void Execute(string sql, params object[] values)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + File))
			using (SqliteCommand command = new SqliteCommand(sql, connection))
			{
				// Values bind by position as @p0, @p1 and so on, matching the names written in the
				// SQL.
				for (int i = 0; i < values.Length; i++)
				{
					command.Parameters.AddWithValue("@p" + i, values[i]);
				}
				connection.Open();
				command.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
			System.IO.File.Delete(File);
			System.IO.File.Delete(Photo);
		}
	}
}
