// Plays Unity's part for the scripts in src/Assets: builds the objects a scene would,
// hands each input line on as its UI control would, then runs one frame and prints the panel.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;

// Reads commands from standard input one line at a time and routes each to the party info, a
// numbered monster row or the save call, the way the UI controls would. Each accepted line then
// gets one frame: Output's private Update is invoked through reflection and every panel text is
// printed. Monster rows are created on first use and kept by number, so later commands on the same
// number change the same row. A line that matches no command prints usage and runs no frame.
var output = new Output
{
    easy = new TMP_Text(), med = new TMP_Text(), hard = new TMP_Text(), deadly = new TMP_Text(), TotExp = new TMP_Text(),
    Multi = new TMP_Text(), EXp = new TMP_Text(), CR = new TMP_Text(), ER = new TMP_Text()
};
var players = new PlayerInfo();
var rows = new Dictionary<int, MonsterController>();
//the CR dropdown's options, in the order CR_Changed reads them
var crOptions = new List<string> { "1/4", "1/2", "3/4" };
// Whole numbers follow the three fractions, so "1" is index 3 and "30" is index 32.
for (int i = 1; i <= 30; i++)
{
    crOptions.Add(i.ToString());
}

MonsterController Row(int number)
{
    if (!rows.ContainsKey(number))
    {
        rows[number] = new MonsterController { crDD = new TMP_Dropdown() };
    }
    return rows[number];
}

MethodInfo update = typeof(Output).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);

string line;
while ((line = Console.ReadLine()) != null)
{
    // At most three parts, so XP text may hold spaces: "xp 2 ten thousand" gives "ten thousand".
    string[] words = line.Split(' ', 3);
    // Only a positive integer counts, so "players 0" or "players x" falls through to usage.
    bool numbered = int.TryParse(words.Length > 1 ? words[1] : "", out int number) && number > 0;
    string text = words.Length > 2 ? words[2] : "";
    if (words[0] == "players" && numbered)
    {
        // The commands are 1-based, but the N-1 passed here is the dropdown index, so "players 3"
        // passes 2.
        players.updateCount(number - 1);
    }
    else if (words[0] == "level" && numbered && number <= 20)
    {
        players.updateLevel(number - 1);
    }
    else if (words[0] == "cr" && numbered && crOptions.Contains(text))
    {
        // The dropdown value is set first, and CR_Changed then gets the same index, as a real
        // dropdown event would.
        Row(number).crDD.value = crOptions.IndexOf(text);
        Row(number).CR_Changed(crOptions.IndexOf(text));
    }
    else if (words[0] == "xp" && numbered)
    {
        Row(number).XP_Changed(text);
    }
    else if (words[0] == "count" && numbered && int.TryParse(text, out int count))
    {
        Row(number).count_changed(count);
    }
    else if (line == "save")
    {
        output.SaveMonster();
    }
    else
    {
        Console.WriteLine("usage: players N | level N | cr ROW 1/4..30 | xp ROW TEXT | count ROW N | save");
        // Skips the frame and print below.
        continue;
    }

    update.Invoke(output, null);
    Console.WriteLine($"Easy {output.easy.text}, Medium {output.med.text}, Hard {output.hard.text}, Deadly {output.deadly.text}, "
        + $"total {output.TotExp.text}, multiplier {output.Multi.text}, adjusted {output.EXp.text}, CR {output.CR.text}, rating {output.ER.text}");
}
