/*
 * Maps a row of the Systems table and orders instances by Id alone; anything that is not an
 * AlarmSystem, null included, sorts before it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace AlarmConfiguration.Data;

[Table("Systems")]
public class AlarmSystem : IComparable
{
    [Column("id")] public int Id { get; set; }

    [Column("Name")] public string Name { get; set; }

    [Column("Date")]
    public DateTime Date { get; set; }

    [Column("ModifyDate")]
    public DateTime ModifyDate { get; set; }

    public int CompareTo(object o)
    {
        if (o is not AlarmSystem v) return 1;
        if (Id > v.Id) return 1;

        return Id == v.Id ? 0 : -1;
    }
}
