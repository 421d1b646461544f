// Stand-in for the game server: the carrot-growing task (/api/usercarrottask). A carrot grows over GrowUpSeconds;
// eating it (the eat-radish dialogue) starts the next one; CarrotsPerDay eaten in a day completes the task.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace GameServer
{
    public class Carrot
    {
        public class Task
        {
            public DateTime GrowStart;
            public DateTime Day;
            public int EatenToday;
        }

        public int GrowUpSeconds = 60;
        public int StateCount = 4;
        public int CarrotsPerDay = 3;
        public Func<DateTime> Now = () => DateTime.Now;
        public readonly Dictionary<string, Task> Tasks = new Dictionary<string, Task>();

        public Reply Handle(Request r)
        {
            if (r.Account == null)
                return Reply.Json(new JsonObject { ["success"] = false, ["code"] = 401 });
            Task task = TaskOf(r.Account.AccountId);
            return Reply.Json(new JsonObject { ["success"] = true, ["code"] = 0, ["data"] = State(task) });
        }

        Task TaskOf(string accountId)
        {
            if (!Tasks.TryGetValue(accountId, out Task task))
            {
                task = new Task { GrowStart = Now(), Day = Now().Date };
                Tasks[accountId] = task;
            }
            if (task.Day != Now().Date)
            {
                task.Day = Now().Date;
                task.EatenToday = 0;
            }
            return task;
        }

        int GrownSeconds(Task task) => (int)Math.Min(GrowUpSeconds, (Now() - task.GrowStart).TotalSeconds);

        JsonObject State(Task task)
        {
            int grown = GrownSeconds(task);
            int growUp = Math.Max(1, GrowUpSeconds);
            return new JsonObject
            {
                ["processLevel"] = 1 + Math.Min(StateCount - 1, grown * StateCount / growUp),
                ["processTime"] = grown,
                ["carrotGrowUpTime"] = growUp,
                ["carrotGrowUpCompletedPrompt"] = "萝卜长好啦，快喂我吃萝卜吧！",
                ["taskCompleted"] = task.EatenToday >= CarrotsPerDay,
                ["currentCompleted"] = grown >= GrowUpSeconds,
                ["carrotGrowUpStateCount"] = StateCount,
                ["oneDayEatCarrotCount"] = task.EatenToday,
            };
        }

        /// <summary>Eats the account's carrot when it is grown; the number eaten today, or -1 when there was none to eat.</summary>
        public int Eat(string accountId)
        {
            Task task = TaskOf(accountId);
            if (GrownSeconds(task) < GrowUpSeconds || task.EatenToday >= CarrotsPerDay)
                return -1;
            task.EatenToday++;
            task.GrowStart = Now();
            return task.EatenToday;
        }
    }
}
