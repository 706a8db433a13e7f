/*
 * Logs a census of every object Unity currently has loaded, grouped by runtime type name, with
 * each type's change since the previous call and the highest count ever seen. The two dictionaries
 * carry state between calls, so the first call reports each full count as its change.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class ObjectCounter : MonoBehaviour
{
    Dictionary<string, int> _objectCounts = new Dictionary<string, int>();

    Dictionary<string, int> _maxObjectCounts = new Dictionary<string, int>();

    public void Awake()
    {
    }

    public void HandleOnPrintStats()
    {
        var sb = new StringBuilder();
        sb.Append("\nObject counts:\n");
        var objs = Resources.FindObjectsOfTypeAll(typeof(Object));
        var totalCounts = new Dictionary<string, int>();
        foreach (Object obj in objs)
        {
            string key = obj.GetType().ToString();
            if (totalCounts.ContainsKey(key))
            {
                totalCounts[key]++;
            }
            else
            {
                totalCounts[key] = 1;
            }
        }

        var sortedPairs = new List<KeyValuePair<string, int>>(totalCounts);

        var diffs = new Dictionary<string, int>();
        foreach (var pair in sortedPairs)
        {
            // diff starts as the current count and becomes current minus the last snapshot; e.g.
            // 14 Texture2D now after 10 last time prints (4).
            int diff = totalCounts[pair.Key];

            if (_maxObjectCounts.ContainsKey(pair.Key))
            {
                int max = _maxObjectCounts[pair.Key];
                if (diff > max)
                {
                    _maxObjectCounts[pair.Key] = diff;
                }
            }
            else
            {
                _maxObjectCounts[pair.Key] = diff;
            }

            if (_objectCounts.ContainsKey(pair.Key))
            {
                diff -= _objectCounts[pair.Key];
            }
            diffs[pair.Key] = diff;
        }
        // Sorts by change, largest first, then by type name so equal changes print in alphabetical
        // order.
        sortedPairs.Sort(delegate(KeyValuePair<string, int> firstPair,
            KeyValuePair<string, int> nextPair)
        {
            int firstDiff = diffs[firstPair.Key];
            int nextDiff = diffs[nextPair.Key];
            if (firstDiff < nextDiff) return 1;
            if (firstDiff > nextDiff) return -1;
            return firstPair.Key.CompareTo(nextPair.Key);
        }
        );
        foreach (var pair in sortedPairs)
        {
            sb.Append("\tTotal <" + pair.Key + "> : " + pair.Value + " (" + diffs[pair.Key] + ") (Max:" + _maxObjectCounts[pair.Key] + ")\n");
        }

        sb.Append("End object counts\n");
        // Types absent from this census drop out of the snapshot, so if they reappear their full
        // count shows as the change.
        _objectCounts = totalCounts;
        print(sb);
    }
}
