// Writes each Tables/<contract>_ARRAY.json (a JSON array of rows of that TableProto contract) as the
// protobuf file Resources/DataTable/<contract>_ARRAY.bytes that GameDataMgr reads.
// Run from the repository root: dotnet run --project tools/TableGen
using System;
using System.Collections;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

var options = new JsonSerializerOptions { PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate };
Directory.CreateDirectory("Resources/DataTable");
foreach (string file in Directory.GetFiles("tools/TableGen/Tables", "*.json"))
{
    string name = Path.GetFileNameWithoutExtension(file);
    // A chapter sprite table whose own _ARRAY contract is missing (red_chapter2/3/4/5/11) is written with sprite_info's:
    // the chapter tables carry its fields and tags, and GameDataMgr reads them as sprite_info.
    Type arrayType = typeof(TableProto.sprite_info).Assembly.GetType("TableProto." + name)
        ?? (name.Contains("_chapter") ? typeof(TableProto.sprite_info_ARRAY) : typeof(TableProto.sprite_info).Assembly.GetType("TableProto." + name, true));
    object array = Activator.CreateInstance(arrayType);
    IList items = (IList)arrayType.GetProperty("items").GetValue(array);
    foreach (object row in (IList)JsonSerializer.Deserialize(File.ReadAllText(file), items.GetType(), options))
        items.Add(row);
    using (FileStream output = File.Create("Resources/DataTable/" + name + ".bytes"))
        ProtoBuf.Serializer.NonGeneric.Serialize(output, array);
    Console.WriteLine(name + ": " + items.Count + " rows");
}
