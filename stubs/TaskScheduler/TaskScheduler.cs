// Stand-in for the Windows Task Scheduler wrapper (namespace TaskScheduler: ScheduledTasks, Task,
// the triggers and their enums). No scheduler host exists here: each saved task is kept as an XML
// file in LocalApplicationData/TaskScheduler/<name>.xml so that other windows and processes find it
// again, and nothing is ever run. The account password is not kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TaskScheduler
{
	/// <summary>
	/// Save writes each trigger as an element named after its class, with its start hour and
	/// minute, its end date and its Data numbers joined by spaces. Load reads the file back and
	/// rebuilds each trigger through Trigger.Create, chosen by that element name. A name other than
	/// the daily, weekly and monthly day-of-week kinds becomes a MonthlyTrigger, which is why its
	/// Data puts the months mask first and the days after it.
	/// </summary>
	public class ScheduledTasks : IDisposable
	{
		internal static string PathOf(string name) =>
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler", name + ".xml");

		// null when no task of that name exists
		public Task OpenTask(string name) => File.Exists(PathOf(name)) ? Task.Load(name) : null;

		// null when the name is taken; the task is stored on Save
		public Task CreateTask(string name) => File.Exists(PathOf(name)) ? null : new Task(name);

		public void DeleteTask(string name)
		{
			if (File.Exists(PathOf(name))) File.Delete(PathOf(name));
		}

		public void Dispose() { }
	}

	public class Task
	{
		internal Task(string name) { Name = name; }

		public string Name { get; }
		public string Comment { get; set; } = "";
		public string ApplicationName { get; set; } = "";
		public string Parameters { get; set; } = "";
		public string AccountName { get; private set; } = "";
		public List<Trigger> Triggers { get; } = new List<Trigger>();

		public void SetAccountInformation(string accountName, string password) { AccountName = accountName; }

		public void Save()
		{
			string path = ScheduledTasks.PathOf(Name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			new XElement("Task", new XAttribute("Comment", Comment ?? ""), new XAttribute("ApplicationName", ApplicationName ?? ""),
				new XAttribute("Parameters", Parameters ?? ""), new XAttribute("AccountName", AccountName ?? ""),
				Triggers.Select(t => new XElement(t.GetType().Name, new XAttribute("Hour", t.StartHour), new XAttribute("Minute", t.StartMinute),
					new XAttribute("EndDate", t.EndDate), new XAttribute("Data", string.Join(" ", t.Data))))).Save(path);
		}

		internal static Task Load(string name)
		{
			XElement x = XElement.Load(ScheduledTasks.PathOf(name));
			Task task = new Task(name) { Comment = (string)x.Attribute("Comment"), ApplicationName = (string)x.Attribute("ApplicationName"),
				Parameters = (string)x.Attribute("Parameters"), AccountName = (string)x.Attribute("AccountName") };
			foreach (XElement t in x.Elements())
			{
				Trigger trigger = Trigger.Create(t.Name.LocalName, (short)t.Attribute("Hour"), (short)t.Attribute("Minute"),
					((string)t.Attribute("Data")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray());
				trigger.EndDate = (DateTime)t.Attribute("EndDate");
				task.Triggers.Add(trigger);
			}
			return task;
		}

		public void Close() { }
	}

	[Flags] public enum DaysOfTheWeek : short { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64 }
	public enum WhichWeek : short { FirstWeek = 1, SecondWeek = 2, ThirdWeek = 3, FourthWeek = 4 }
	[Flags] public enum MonthsOfTheYear : short { } // bit 0 = January ... bit 11 = December

	public abstract class Trigger
	{
		protected Trigger(short hour, short minute) { StartHour = hour; StartMinute = minute; }

		public short StartHour { get; }
		public short StartMinute { get; }
		// DateTime(1,1,1) means no end date
		public DateTime EndDate { get; set; }
		internal abstract int[] Data { get; }

		internal static Trigger Create(string kind, short hour, short minute, int[] d)
		{
			switch (kind)
			{
				case nameof(DailyTrigger): return new DailyTrigger(hour, minute, (short)d[0]);
				case nameof(WeeklyTrigger): return new WeeklyTrigger(hour, minute, (DaysOfTheWeek)d[0], (short)d[1]);
				case nameof(MonthlyDOWTrigger): return new MonthlyDOWTrigger(hour, minute, (DaysOfTheWeek)d[0], (WhichWeek)d[1]);
				default: return new MonthlyTrigger(hour, minute, d.Skip(1).ToArray(), (MonthsOfTheYear)d[0]);
			}
		}
	}

	public class DailyTrigger : Trigger
	{
		public DailyTrigger(short hour, short minute, short daysInterval) : base(hour, minute) { DaysInterval = daysInterval; }
		public short DaysInterval { get; }
		internal override int[] Data => new int[] { DaysInterval };
	}

	public class WeeklyTrigger : Trigger
	{
		public WeeklyTrigger(short hour, short minute, DaysOfTheWeek weekDays, short weeksInterval) : base(hour, minute)
		{
			WeekDays = weekDays;
			WeeksInterval = weeksInterval;
		}
		public DaysOfTheWeek WeekDays { get; }
		public short WeeksInterval { get; }
		internal override int[] Data => new int[] { (int)WeekDays, WeeksInterval };
	}

	public class MonthlyTrigger : Trigger
	{
		public MonthlyTrigger(short hour, short minute, int[] days) : this(hour, minute, days, (MonthsOfTheYear)0xFFF) { }
		public MonthlyTrigger(short hour, short minute, int[] days, MonthsOfTheYear months) : base(hour, minute)
		{
			Days = days;
			Months = months;
		}
		public int[] Days { get; }
		public MonthsOfTheYear Months { get; }
		internal override int[] Data => new int[] { (int)Months }.Concat(Days).ToArray();
	}

	public class MonthlyDOWTrigger : Trigger
	{
		public MonthlyDOWTrigger(short hour, short minute, DaysOfTheWeek weekDays, WhichWeek whichWeeks) : base(hour, minute)
		{
			WeekDays = weekDays;
			WhichWeeks = (short)whichWeeks;
		}
		public DaysOfTheWeek WeekDays { get; }
		public short WhichWeeks { get; }
		internal override int[] Data => new int[] { (int)WeekDays, WhichWeeks };
	}
}
