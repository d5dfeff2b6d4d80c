#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable CS3021
using global::System;

public sealed class DataBuilder : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// The key of a type is its position in knownTypes, so the order of that array fixes the
    /// numbers used by the Serialize and Deserialize switches. A type missing from the array gets
    /// -1, which matches no case.
    /// </summary>
    protected override int GetKeyImpl(System.Type type) => System.Array.IndexOf(knownTypes, type);
    /// <summary>
    /// Reordering, inserting or removing an entry shifts every later key and breaks both switches
    /// unless they are renumbered to match. New types belong at the end, with a new case added to
    /// each switch.
    /// </summary>
    static readonly System.Type[] knownTypes = new System.Type[] {
        typeof(global::Data.BonusPackage),
        typeof(global::Data.GameSetInfo),
        typeof(global::Data.Gift),
        typeof(global::Data.Level),
        typeof(global::Data.MultiPackage),
        typeof(global::Data.NetWorkGameInfo),
        typeof(global::Data.Options),
        typeof(global::Data.Package),
        typeof(global::Data.PlayData),
        typeof(global::Data.PlayData.Record),
        typeof(global::Data.Quest),
        typeof(global::Data.RecordGifts),
        typeof(global::Data.Root)
        };
    public DataBuilder()
    {
    }
    /// <summary>
    /// The key comes from GetKeyImpl, and the value must be exactly the type at that index in
    /// knownTypes, or the cast throws. An unknown key writes nothing and does not report an error.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
        switch(key)
        {
            case 0: Write((global::Data.BonusPackage) value, dest); break;
            case 1: Write((global::Data.GameSetInfo) value, dest); break;
            case 2: Write((global::Data.Gift) value, dest); break;
            case 3: Write((global::Data.Level) value, dest); break;
            case 4: Write((global::Data.MultiPackage) value, dest); break;
            case 5: Write((global::Data.NetWorkGameInfo) value, dest); break;
            case 6: Write((global::Data.Options) value, dest); break;
            case 7: Write((global::Data.Package) value, dest); break;
            case 8: Write((global::Data.PlayData) value, dest); break;
            case 9: Write((global::Data.PlayData.Record) value, dest); break;
            case 10: Write((global::Data.Quest) value, dest); break;
            case 11: Write((global::Data.RecordGifts) value, dest); break;
            case 12: Write((global::Data.Root) value, dest); break;
            default: break;
        }
    }
    /// <summary>
    /// The value may be null, in which case the matching Read creates a new instance. A non-null
    /// value is filled in place, so fields it already holds are kept unless the stream overwrites
    /// them. An unknown key returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        switch(key)
        {
            case 0: return Read((global::Data.BonusPackage) value, source);
            case 1: return Read((global::Data.GameSetInfo) value, source);
            case 2: return Read((global::Data.Gift) value, source);
            case 3: return Read((global::Data.Level) value, source);
            case 4: return Read((global::Data.MultiPackage) value, source);
            case 5: return Read((global::Data.NetWorkGameInfo) value, source);
            case 6: return Read((global::Data.Options) value, source);
            case 7: return Read((global::Data.Package) value, source);
            case 8: return Read((global::Data.PlayData) value, source);
            case 9: return Read((global::Data.PlayData.Record) value, source);
            case 10: return Read((global::Data.Quest) value, source);
            case 11: return Read((global::Data.RecordGifts) value, source);
            case 12: return Read((global::Data.Root) value, source);
            default: return null;
        }
    }
    /// <summary>
    /// Only fields whose value differs from the default are written. A zero num or a null string
    /// produces no bytes, and on read the property keeps whatever value the object already had.
    /// Field 100 carries key in every type here that has one.
    /// </summary>
    static void Write(global::Data.BonusPackage obj, ProtoBuf.ProtoWriter dest)
    {
        // An exact type match is required, because a subclass would carry members this writer does
        // not know and would lose them. ThrowUnexpectedSubtype stops the write instead.
        if(obj.GetType() != typeof(global::Data.BonusPackage))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.BonusPackage), obj.GetType());
        }
        int num;
        string str;
        // A zero num is not written, so a reader cannot tell a stored zero from a missing field.
        if(!((num = obj.num) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // A null string is not written, but an empty string is written as a zero-length field and
        // comes back as an empty string.
        if(!object.ReferenceEquals(null, (str = obj.name)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, (str = obj.desc)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, (str = obj.successmethod)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    /// <summary>
    /// The loop runs until ReadFieldHeader returns 0 or less, which is the end of the current
    /// message or sub-item. If the message is empty, the object is still created after the loop, so
    /// the method never returns null.
    /// </summary>
    static global::Data.BonusPackage Read(global::Data.BonusPackage obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            int num2;
            string str;
            switch(fieldNumber)
            {
                // The object is created the first time any field arrives, and NoteObject registers
                // it with the reader before any other reads take place. Every case in every Read
                // here repeats this check, so whichever field comes first, the instance exists
                // before it is assigned.
                case 1: if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.num = num2;
                    break;
                case 2: if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    // A null result leaves the current value in place instead of clearing it.
                    if(str != null) obj.name = str;
                    break;
                case 3: if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.desc = str;
                    break;
                case 4: if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.successmethod = str;
                    break;
                case 100: if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                // An unrecognized field number is skipped, so data written with extra fields still
                // loads. The skipped content is not kept, so writing the object again drops it.
                default:
                    if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        // Reached when the message has no fields at all. The caller still receives a fresh object
        // rather than null.
        if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// GameSetInfo has only field 100 on the wire. The same layout is used by NetWorkGameInfo,
    /// Options and RecordGifts.
    /// </summary>
    static void Write(global::Data.GameSetInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.GameSetInfo))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.GameSetInfo), obj.GetType());
        }
        string str;
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.GameSetInfo Read(global::Data.GameSetInfo obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch(fieldNumber)
            {
                case 100: if(obj == null) { obj = new global::Data.GameSetInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.GameSetInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.GameSetInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Gift has no fields, so a Gift is written as an empty message.
    /// </summary>
    static void Write(global::Data.Gift obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Gift))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Gift), obj.GetType());
        }
    }
    /// <summary>
    /// Every field in a Gift message is skipped, and an instance is always returned.
    /// </summary>
    static global::Data.Gift Read(global::Data.Gift obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                default:
                    if(obj == null) { obj = new global::Data.Gift(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.Gift(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Level fields, in writing order: 1 num, 2 one entry per row of level, 3 width, 4 height, 5
    /// blockcount, 6 index, 7 hinder, 8 to 12 the flags, 100 key. Zero, false and null values are
    /// left out.
    /// </summary>
    static void Write(global::Data.Level obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Level))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Level), obj.GetType());
        }
        int num;
        byte[][] a;
        byte[] bytes;
        if(!((num = obj.num) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // Each inner array of level is written as its own field 2 entry. A null inner array is
        // skipped and not written as a placeholder, so after a round trip the later rows move up
        // one position. For example, three rows with the middle one null come back as two rows.
        if(!object.ReferenceEquals(null, (a = obj.level)))
        {
            for(int i = 0; i < a.Length; i++)
            {
                // Only null entries are dropped. A zero-length inner array is still written and
                // comes back as an empty array.
                if(object.ReferenceEquals(null, (bytes = a[i]))) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(bytes, dest);
            }
        }
        if(!((num = obj.width) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        if(!((num = obj.height) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        if(!((num = obj.blockcount) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // index and hinder are written as a single length-prefixed blob each, not as repeated
        // entries.
        if(!object.ReferenceEquals(null, bytes = obj.index))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteBytes(bytes, dest);
        }
        if(!object.ReferenceEquals(null, bytes = obj.hinder))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteBytes(bytes, dest);
        }
        bool b;
        // Only true flags are written. A missing flag reads back as whatever the object held
        // before, which for a new object is false.
        if((b = obj.isSpecial) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        if((b = obj.isRotate) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        if((b = obj.isDouble) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        if((b = obj.isShape) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        if((b = obj.isFake) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        string str;
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    /// <summary>
    /// Repeated fields are added after any values the object already holds, so reading into an
    /// existing Level adds rows instead of replacing them.
    /// </summary>
    static global::Data.Level Read(global::Data.Level obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            int num2;
            byte[][] a, localA;
            System.Collections.Generic.List<byte[]> list;
            byte[] b3;
            bool b4;
            string str;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.num = num2;
                    break;
                // Consecutive field 2 entries are read in one pass. TryReadFieldHeader consumes
                // the next header only if it has the same field number, so a different field ends
                // the run without being lost.
                case 2: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    a = obj.level;
                    list = new System.Collections.Generic.List<byte[]>();
                    num2 = source.FieldNumber;
                    do
                    {
                        // AppendBytes is passed null so that every row gets its own new array
                        // rather than being added onto the previous one.
                        list.Add(ProtoBuf.ProtoReader.AppendBytes(null, source));
                    } while (source.TryReadFieldHeader(num2));
                    localA = a;
                    // The new array is sized as existing length plus newly read count, with old
                    // rows first. For example, 2 existing rows and 3 read rows give an array of 5,
                    // with the new rows at positions 2 to 4.
                    num2 = (localA == null ? 0 : localA.Length);
                    a = new byte[num2 + list.Count][];
                    // Copying is skipped when nothing exists yet, since localA may be null.
                    if(num2 != 0) localA.CopyTo(a, 0);
                    list.CopyTo(a, num2);
                    localA = a;
                    if(localA != null) obj.level = localA;
                    break;
                case 3: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.width = num2;
                    break;
                case 4: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.height = num2;
                    break;
                case 5: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.blockcount = num2;
                    break;
                case 6: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // AppendBytes is given the current index, so if field 6 appears more than
                    // once, or the object already holds bytes, the new bytes are added to the end
                    // instead of replacing them.
                    b3 = ProtoBuf.ProtoReader.AppendBytes(obj.index, source);
                    if(b3 != null) obj.index = b3;
                    break;
                case 7: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // hinder works like index: repeated or pre-existing bytes are concatenated.
                    b3 = ProtoBuf.ProtoReader.AppendBytes(obj.hinder, source);
                    if(b3 != null) obj.hinder = b3;
                    break;
                case 8: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    b4 = source.ReadBoolean();
                    obj.isSpecial = b4;
                    break;
                case 9: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    b4 = source.ReadBoolean();
                    obj.isRotate = b4;
                    break;
                case 10: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    b4 = source.ReadBoolean();
                    obj.isDouble = b4;
                    break;
                case 11: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    b4 = source.ReadBoolean();
                    obj.isShape = b4;
                    break;
                case 12: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    b4 = source.ReadBoolean();
                    obj.isFake = b4;
                    break;
                case 100: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// MultiPackage fields: 1 name, 50 levels as nested Level messages, 100 key.
    /// </summary>
    static void Write(global::Data.MultiPackage obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.MultiPackage))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.MultiPackage), obj.GetType());
        }
        string str;
        global::Data.Level[] a;
        global::Data.Level obj0;
        if(!object.ReferenceEquals(null, (str = obj.name)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, (a = obj.levels)))
        {
            for(int i = 0; i < a.Length; i++)
            {
                // Null levels are skipped, so their positions in the array close up after a round
                // trip.
                if(object.ReferenceEquals(null, (obj0 = a[i]))) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, dest);
                // Each Level is written inside a length-prefixed sub-item. StartSubItem and
                // EndSubItem must pair around exactly one Write, or the length prefix will not
                // match the bytes.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj0, dest);
                Write(obj0, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.MultiPackage Read(global::Data.MultiPackage obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            global::Data.Level[] a, localA;
            System.Collections.Generic.List<global::Data.Level> list;
            int num2;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.MultiPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.name = str;
                    break;
                // Every nested Level is read with a null target, so each entry in the stream
                // becomes a new object. The new levels are then added after any that obj.levels
                // already held.
                case 50: if(obj == null) { obj = new global::Data.MultiPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    a = obj.levels;
                    list = new System.Collections.Generic.List<global::Data.Level>();
                    num2 = source.FieldNumber;
                    do
                    {
                        // StartSubItem limits the nested Read to this level's bytes, so the inner
                        // loop stops at the end of the level and not at the end of the package.
                        // EndSubItem must follow even if the inner Read consumed everything.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.Level level = Read((global::Data.Level) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(level);
                    } while (source.TryReadFieldHeader(num2));
                    localA = a;
                    num2 = (localA == null ? 0 : localA.Length);
                    a = new global::Data.Level[num2 + list.Count];
                    if(num2 != 0) localA.CopyTo(a, 0);
                    list.CopyTo(a, num2);
                    localA = a;
                    if(localA != null) obj.levels = localA;
                    break;
                case 100: if(obj == null) { obj = new global::Data.MultiPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.MultiPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.MultiPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    static void Write(global::Data.NetWorkGameInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.NetWorkGameInfo))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.NetWorkGameInfo), obj.GetType());
        }
        string str;
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.NetWorkGameInfo Read(global::Data.NetWorkGameInfo obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch(fieldNumber)
            {
                case 100: if(obj == null) { obj = new global::Data.NetWorkGameInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.NetWorkGameInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.NetWorkGameInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    static void Write(global::Data.Options obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Options))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Options), obj.GetType());
        }
        string str;
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.Options Read(global::Data.Options obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch(fieldNumber)
            {
                case 100: if(obj == null) { obj = new global::Data.Options(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.Options(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.Options(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Package field numbers do not start at 1 and are not contiguous (2, 3, 4, 5, 10, 13, 30, 50,
    /// 100). These numbers are the stored format, so changing one makes older data fail to load
    /// that field.
    /// </summary>
    static void Write(global::Data.Package obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Package))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Package), obj.GetType());
        }
        string str;
        string[] a;
        string s;
        if(!object.ReferenceEquals(null, str = obj.name))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.display))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.iap))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        bool b;
        if((b = obj.quest) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        // Each condition is written as a separate field 10 entry. Null conditions are left out and
        // the rest close up.
        if(!object.ReferenceEquals(null, a = obj.unlockcondition))
        {
            for(int i = 0; i < a.Length; i++)
            {
                if(object.ReferenceEquals(null, s = a[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(s, dest);
            }
        }
        if((b = obj.bonus) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.gameSetName))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        global::Data.Level[] levels = obj.levels;
        global::Data.Level item;
        if(levels != null)
        {
            for(int i = 0; i < levels.Length; ++i)
            {
                if(object.ReferenceEquals(null, item = levels[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if(!object.ReferenceEquals(null, str = obj.key))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.Package Read(global::Data.Package obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            bool b2;
            string[] strings, localStrings;
            System.Collections.Generic.List<string> list;
            System.Collections.Generic.List<global::Data.Level> levelList;
            int c;
            global::Data.Level[] levels, localLevels;
            switch(fieldNumber)
            {
                case 2: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.name = str;
                    break;
                case 3: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.display = str;
                    break;
                case 4: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.iap = str;
                    break;
                case 5: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    b2 = source.ReadBoolean();
                    obj.quest = b2;
                    break;
                // Unlock conditions are read as a run of field 10 strings and added after any
                // existing entries.
                case 10: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    strings = obj.unlockcondition;
                    list = new System.Collections.Generic.List<string>();
                    c = source.FieldNumber;
                    do
                    {
                        // Null from ReadString is added as is here, unlike the single string
                        // fields, which ignore null.
                        list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(c));
                    localStrings = strings;
                    c = (localStrings == null ? 0 : localStrings.Length);
                    strings = new string[c + list.Count];
                    if(c != 0) localStrings.CopyTo(strings, 0);
                    list.CopyTo(strings, c);
                    localStrings = strings;
                    if(localStrings != null) obj.unlockcondition = localStrings;
                    break;
                case 13: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    b2 = source.ReadBoolean();
                    obj.bonus = b2;
                    break;
                case 30: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.gameSetName = str;
                    break;
                // Packages and multi-packages nest Level the same way, under field 50.
                case 50: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    levels = obj.levels;
                    levelList = new System.Collections.Generic.List<global::Data.Level>();
                    c = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.Level level = Read((global::Data.Level) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        levelList.Add(level);
                    } while (source.TryReadFieldHeader(c));
                    localLevels = levels;
                    c = (localLevels == null ? 0 : localLevels.Length);
                    levels = new global::Data.Level[c + levelList.Count];
                    if(c != 0) localLevels.CopyTo(levels, 0);
                    levelList.CopyTo(levels, c);
                    localLevels = levels;
                    if(localLevels != null) obj.levels = localLevels;
                    break;
                case 100: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// PlayData fields: 1 name, 2 country, 3 records as nested messages, 4 ELO, 5 win, 6 lose. A
    /// zero rating or count is not written.
    /// </summary>
    static void Write(global::Data.PlayData obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.PlayData))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.PlayData), obj.GetType());
        }
        string str;
        global::Data.PlayData.Record[] records;
        global::Data.PlayData.Record record;
        int j;
        if(!object.ReferenceEquals(null, str = obj.name))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.country))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, (records = obj.records)))
        {
            for(int i = 0; i < records.Length; i++)
            {
                if(object.ReferenceEquals(null, (record = records[i]))) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(record, dest);
                Write(record, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // An ELO of zero is left out, so on read it keeps the object's prior value.
        if(!((j = obj.ELO) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(j, dest);
        }
        if(!((j = obj.win) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(j, dest);
        }
        if(!((j = obj.lose) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(j, dest);
        }
    }
    static global::Data.PlayData Read(global::Data.PlayData obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            global::Data.PlayData.Record[] records, localRecords;
            System.Collections.Generic.List<global::Data.PlayData.Record> list;
            int num2;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.name = str;
                    break;
                case 2: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.country = str;
                    break;
                // Records read from the stream are added after any records already present, so
                // loading the same data twice into one object doubles the list.
                case 3: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    records = obj.records;
                    list = new System.Collections.Generic.List<global::Data.PlayData.Record>();
                    num2 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.PlayData.Record record = Read((global::Data.PlayData.Record) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(record);
                    } while (source.TryReadFieldHeader(num2));
                    localRecords = records;
                    num2 = (localRecords == null ? 0 : localRecords.Length);
                    records = new global::Data.PlayData.Record[num2 + list.Count];
                    if(num2 != 0) localRecords.CopyTo(records, 0);
                    list.CopyTo(records, num2);
                    localRecords = records;
                    if(localRecords != null) obj.records = localRecords;
                    break;
                case 4: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.ELO = num2;
                    break;
                case 5: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.win = num2;
                    break;
                case 6: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.lose = num2;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Record has only two fields, 1 lv and 2 data. A zero lv is not written.
    /// </summary>
    static void Write(global::Data.PlayData.Record obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.PlayData.Record))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.PlayData.Record), obj.GetType());
        }
        int num;
        string str;
        if(!((num = obj.lv) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        if(!object.ReferenceEquals(null, (str = obj.data)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.PlayData.Record Read(global::Data.PlayData.Record obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            int num2;
            string str;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.PlayData.Record(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.lv = num2;
                    break;
                case 2: if(obj == null) { obj = new global::Data.PlayData.Record(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.data = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.PlayData.Record(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.PlayData.Record(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// The Quest writer always emits clearcount one entry at a time with wire type Variant. The
    /// reader also accepts a packed form.
    /// </summary>
    static void Write(global::Data.Quest obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Quest))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Quest), obj.GetType());
        }
        int num;
        string str;
        string[] a;
        string s;
        if(!((num = obj.num) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.name))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.progressdisplay))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.successdisplay))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, a = obj.successmethod))
        {
            for(int i = 0; i < a.Length; i++)
            {
                if(object.ReferenceEquals(null, s = a[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(s, dest);
            }
        }
        if(!object.ReferenceEquals(null, a = obj.cleartarget))
        {
            for(int i = 0; i < a.Length; i++)
            {
                if(object.ReferenceEquals(null, s = a[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(s, dest);
            }
        }
        // A null clearcount writes nothing, while an empty array also writes nothing, so both read
        // back as unchanged.
        if(!object.ReferenceEquals(null, obj.clearcount))
        {
            foreach(int num2 in obj.clearcount)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
        }
        if(!object.ReferenceEquals(null, str = obj.progressdisplay2))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.successdisplay2))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        if(!object.ReferenceEquals(null, str = obj.key))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.Quest Read(global::Data.Quest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            int num2;
            string str;
            string[] strings, localStrings;
            System.Collections.Generic.List<string> list;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num2 = source.ReadInt32();
                    obj.num = num2;
                    break;
                case 2: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.name = str;
                    break;
                case 3: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.progressdisplay = str;
                    break;
                case 4: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.successdisplay = str;
                    break;
                case 5: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    strings = obj.successmethod;
                    list = new System.Collections.Generic.List<string>();
                    num2 = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(num2));
                    localStrings = strings;
                    num2 = (localStrings == null ? 0 : localStrings.Length);
                    strings = new string[num2 + list.Count];
                    if(num2 != 0) localStrings.CopyTo(strings, 0);
                    list.CopyTo(strings, num2);
                    localStrings = strings;
                    if(localStrings != null) obj.successmethod = localStrings;
                    break;
                case 6: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    strings = obj.cleartarget;
                    list = new System.Collections.Generic.List<string>();
                    num2 = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(num2));
                    localStrings = strings;
                    num2 = (localStrings == null ? 0 : localStrings.Length);
                    strings = new string[num2 + list.Count];
                    if(num2 != 0) localStrings.CopyTo(strings, 0);
                    list.CopyTo(strings, num2);
                    localStrings = strings;
                    if(localStrings != null) obj.cleartarget = localStrings;
                    break;
                // Field 7 may come in one of two forms. A length-delimited (String) wire type
                // means a packed block of varints, and anything else means separate entries, each
                // with its own header. Both forms are added after the existing values.
                case 7: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int[] ints = obj.clearcount, localInts;
                    System.Collections.Generic.List<int> listInt = new System.Collections.Generic.List<int>();
                    // In the packed form, HasSubValue reads varints until the block's length runs
                    // out. For example, a block holding 3, 5 and 7 adds three entries from a
                    // single header.
                    if(source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) listInt.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    }
                    else
                    {
                        // In the unpacked form, the current value is read first and then
                        // same-numbered headers are consumed one by one.
                        num2 = source.FieldNumber;
                        do
                        {
                            listInt.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(num2));
                    }
                    localInts = ints;
                    num2 = (localInts == null ? 0 : localInts.Length);
                    ints = new int[num2 + listInt.Count];
                    if(num2 != 0) localInts.CopyTo(ints, 0);
                    listInt.CopyTo(ints, num2);
                    localInts = ints;
                    if(localInts != null) obj.clearcount = localInts;
                    break;
                case 8: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.progressdisplay2 = str;
                    break;
                case 9: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.successdisplay2 = str;
                    break;
                case 100: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    static void Write(global::Data.RecordGifts obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.RecordGifts))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.RecordGifts), obj.GetType());
        }
        string str;
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    static global::Data.RecordGifts Read(global::Data.RecordGifts obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch(fieldNumber)
            {
                case 100: if(obj == null) { obj = new global::Data.RecordGifts(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.key = str;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.RecordGifts(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        if(obj == null) { obj = new global::Data.RecordGifts(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Root writes its single sub-objects first (1, 3, 4, 5) and then the repeated collections (10,
    /// 15, 20, 30, 35). The reader does not depend on this order because it switches on each
    /// header.
    /// </summary>
    static void Write(global::Data.Root obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Root))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Root), obj.GetType());
        }
        ProtoBuf.SubItemToken token;
        global::Data.Options options;
        global::Data.RecordGifts recordGifts;
        global::Data.GameSetInfo gameSetInfo;
        global::Data.NetWorkGameInfo netWorkGameInfo;
        global::Data.Package[] a;
        global::Data.Package s;
        global::Data.MultiPackage[] multipackages;
        global::Data.MultiPackage multi;
        global::Data.Quest[] quests;
        global::Data.Quest quest;
        global::Data.BonusPackage[] bonusPackages;
        global::Data.BonusPackage temp;
        global::Data.PlayData[] dummyPlayData;
        global::Data.PlayData dp;
        if(!object.ReferenceEquals(null, options = obj.options))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // Each single sub-object is written as a length-prefixed sub-item, even when its only
            // content is key.
            token = ProtoBuf.ProtoWriter.StartSubItem(options, dest);
            Write(options, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if(!object.ReferenceEquals(null, recordGifts = obj.recordGifts))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            token = ProtoBuf.ProtoWriter.StartSubItem(recordGifts, dest);
            Write(recordGifts, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if(!object.ReferenceEquals(null, gameSetInfo = obj.gameSetInfo))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            token = ProtoBuf.ProtoWriter.StartSubItem(gameSetInfo, dest);
            Write(gameSetInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if(!object.ReferenceEquals(null, netWorkGameInfo = obj.netWorkGameInfo))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            token = ProtoBuf.ProtoWriter.StartSubItem(netWorkGameInfo, dest);
            Write(netWorkGameInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Each collection entry gets its own header and sub-item. Null entries are left out, so
        // indexes of later entries shift after a round trip.
        if(!object.ReferenceEquals(null, a = obj.packages))
        {
            for(int i = 0; i < a.Length; i++)
            {
                if(object.ReferenceEquals(null, s = a[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(s, dest);
                Write(s, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if(!object.ReferenceEquals(null, multipackages = obj.multipackages))
        {
            for(int i = 0; i < multipackages.Length; i++)
            {
                if(object.ReferenceEquals(null, multi = multipackages[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(multi, dest);
                Write(multi, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if(!object.ReferenceEquals(null, quests = obj.quests))
        {
            for(int i = 0; i < quests.Length; i++)
            {
                if(object.ReferenceEquals(null, quest = quests[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(quest, dest);
                Write(quest, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if(!object.ReferenceEquals(null, bonusPackages = obj.bonusPackages))
        {
            for(int i = 0; i < bonusPackages.Length; i++)
            {
                if(object.ReferenceEquals(null, temp = bonusPackages[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(temp, dest);
                Write(temp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if(!object.ReferenceEquals(null, dummyPlayData = obj.dummyPlayData))
        {
            for(int i = 0; i < dummyPlayData.Length; i++)
            {
                if(object.ReferenceEquals(null, dp = dummyPlayData[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(dp, dest);
                Write(dp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Single sub-objects are read into the instance already on Root, so a second field 1 merges
    /// into the same Options instead of replacing it. Collections are always added onto, never
    /// replaced.
    /// </summary>
    static global::Data.Root Read(global::Data.Root obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            ProtoBuf.SubItemToken token;
            global::Data.Options prop0;
            global::Data.RecordGifts rg;
            global::Data.GameSetInfo gsi;
            global::Data.NetWorkGameInfo net;
            global::Data.Package[] packages, localPackages;
            System.Collections.Generic.List<global::Data.Package> list;
            int num2;
            global::Data.MultiPackage[] multipackages, localMultipackages;
            global::Data.Quest[] quests, localQuests;
            global::Data.BonusPackage[] bonusPackages, localBonusPackages;
            global::Data.PlayData[] dummyPlayData, localDummyPlayData;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    prop0 = obj.options;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // prop0 is passed as the existing target. When it is null, Read creates a new
                    // instance, and the result is always stored back.
                    global::Data.Options o0 = Read(prop0, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    prop0 = o0;
                    if(prop0 != null) obj.options = prop0;
                    break;
                case 3: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    rg = obj.recordGifts;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Data.RecordGifts o1 = Read(rg, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    rg = o1;
                    if(rg != null) obj.recordGifts = rg;
                    break;
                case 4: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    gsi = obj.gameSetInfo;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Data.GameSetInfo o2 = Read(gsi, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    gsi = o2;
                    if(gsi != null) obj.gameSetInfo = gsi;
                    break;
                case 5: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    net = obj.netWorkGameInfo;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Data.NetWorkGameInfo o3 = Read(net, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    net = o3;
                    if(net != null) obj.netWorkGameInfo = net;
                    break;
                // Every package in the stream is created fresh, because the target is null, and
                // the new packages are added after those Root already held.
                case 10: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    packages = obj.packages;
                    list = new System.Collections.Generic.List<global::Data.Package>();
                    num2 = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.Package package = Read((global::Data.Package) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(package);
                    } while (source.TryReadFieldHeader(num2));
                    // As with the other lists, the size is old count plus new count, with the old
                    // entries first.
                    localPackages = packages;
                    num2 = (localPackages == null ? 0 : localPackages.Length);
                    packages = new global::Data.Package[num2 + list.Count];
                    if(num2 != 0) localPackages.CopyTo(packages, 0);
                    list.CopyTo(packages, num2);
                    localPackages = packages;
                    if(localPackages != null) obj.packages = localPackages;
                    break;
                case 15: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    multipackages = obj.multipackages;
                    System.Collections.Generic.List<global::Data.MultiPackage> listMulti = new System.Collections.Generic.List<global::Data.MultiPackage>();
                    num2 = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.MultiPackage multiPackage = Read((global::Data.MultiPackage) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listMulti.Add(multiPackage);
                    } while (source.TryReadFieldHeader(num2));
                    localMultipackages = multipackages;
                    num2 = (localMultipackages == null ? 0 : localMultipackages.Length);
                    multipackages = new global::Data.MultiPackage[num2 + listMulti.Count];
                    if(num2 != 0) localMultipackages.CopyTo(multipackages, 0);
                    listMulti.CopyTo(multipackages, num2);
                    localMultipackages = multipackages;
                    if(localMultipackages != null) obj.multipackages = localMultipackages;
                    break;
                case 20: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    quests = obj.quests;
                    System.Collections.Generic.List<global::Data.Quest> listQ = new System.Collections.Generic.List<global::Data.Quest>();
                    num2 = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.Quest quest = Read((global::Data.Quest) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listQ.Add(quest);
                    } while (source.TryReadFieldHeader(num2));
                    localQuests = quests;
                    num2 = (localQuests == null ? 0 : localQuests.Length);
                    quests = new global::Data.Quest[num2 + listQ.Count];
                    if(num2 != 0) localQuests.CopyTo(quests, 0);
                    listQ.CopyTo(quests, num2);
                    localQuests = quests;
                    if(localQuests != null) obj.quests = localQuests;
                    break;
                case 30: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bonusPackages = obj.bonusPackages;
                    System.Collections.Generic.List<global::Data.BonusPackage> listT = new System.Collections.Generic.List<global::Data.BonusPackage>();
                    num2 = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.BonusPackage bonusPackage = Read((global::Data.BonusPackage) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listT.Add(bonusPackage);
                    } while (source.TryReadFieldHeader(num2));
                    localBonusPackages = bonusPackages;
                    num2 = (localBonusPackages == null ? 0 : localBonusPackages.Length);
                    bonusPackages = new global::Data.BonusPackage[num2 + listT.Count];
                    if(num2 != 0) localBonusPackages.CopyTo(bonusPackages, 0);
                    listT.CopyTo(bonusPackages, num2);
                    localBonusPackages = bonusPackages;
                    if(localBonusPackages != null) obj.bonusPackages = localBonusPackages;
                    break;
                // Field 35 fills dummyPlayData with PlayData messages, in the same layout that
                // PlayData uses elsewhere.
                case 35: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    dummyPlayData = obj.dummyPlayData;
                    System.Collections.Generic.List<global::Data.PlayData> listD = new System.Collections.Generic.List<global::Data.PlayData>();
                    num2 = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.PlayData playData = Read((global::Data.PlayData) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listD.Add(playData);
                    } while (source.TryReadFieldHeader(num2));
                    localDummyPlayData = dummyPlayData;
                    num2 = (localDummyPlayData == null ? 0 : localDummyPlayData.Length);
                    dummyPlayData = new global::Data.PlayData[num2 + listD.Count];
                    if(num2 != 0) localDummyPlayData.CopyTo(dummyPlayData, 0);
                    listD.CopyTo(dummyPlayData, num2);
                    localDummyPlayData = dummyPlayData;
                    if(localDummyPlayData != null) obj.dummyPlayData = localDummyPlayData;
                    break;
                default:
                    if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        // An empty Root message still yields a Root with every member left at its constructor
        // default.
        if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

}
