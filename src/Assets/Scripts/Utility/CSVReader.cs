using System.Collections.Generic;
using System.Text;

public static class CSVReader {
	// grid[column, row]; the grid has one spare column and row, empty cells are null.
	public static string[,] SplitCsvGrid(string csvText) {
		string[] lines = csvText.Split('\n');
		var rows = new List<List<string>>();
		int width = 0;
		foreach (string line in lines) {
			List<string> row = SplitCsvLine(line.TrimEnd('\r'));
			rows.Add(row);
			if (row.Count > width) width = row.Count;
		}
		var grid = new string[width + 1, lines.Length + 1];
		for (int y = 0; y < rows.Count; y++) {
			for (int x = 0; x < rows[y].Count; x++) {
				grid[x, y] = rows[y][x];
			}
		}
		return grid;
	}

	// Comma-separated fields; a field in double quotes may hold commas and doubled quotes.
	static List<string> SplitCsvLine(string line) {
		var fields = new List<string>();
		var field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++) {
			char c = line[i];
			if (quoted) {
				if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') {
					field.Append('"');
					i++;
				} else if (c == '"') {
					quoted = false;
				} else {
					field.Append(c);
				}
			} else if (c == '"') {
				quoted = true;
			} else if (c == ',') {
				fields.Add(field.ToString());
				field.Clear();
			} else {
				field.Append(c);
			}
		}
		fields.Add(field.ToString());
		return fields;
	}
}
