// Stand-in for Unity's JsonUtility: hands on to System.Text.Json, with public fields and enums as
// numbers, as JsonUtility writes them.
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions opciones = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, opciones);
        }
    }
}
