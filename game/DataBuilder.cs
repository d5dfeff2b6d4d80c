/*
 * Reads and writes the game's Data object graph in the protobuf wire format. It subclasses the
 * protobuf-net TypeModel: each supported type gets an integer key, and the base class calls
 * Serialize or Deserialize with that key. Each key selects a typed Write/Read pair. Write emits
 * fields in ascending field-number order and leaves out nulls, zero ints and false bools. Read
 * loops over field headers in any order, creates its target only when needed, and skips unknown
 * fields. Root is the top of the tree, and every nested object travels as a length-delimited
 * sub-message between paired StartSubItem and EndSubItem calls.
 */
#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable CS3021
using global::System;

/// <summary>
/// The key of a type is its position in knownTypes. The array order and the case numbers in
/// Serialize and Deserialize must therefore stay in step. Inserting a type in the middle of the
/// array would shift every later key and route values to the wrong Write or Read overload.
/// </summary>
public sealed class DataBuilder : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Array.IndexOf compares types for equality, so only the exact listed types get a key; for
    /// example Data.Quest yields 10 and Data.Root yields 12. A derived type or any unlisted type
    /// yields -1, which matches no case in either switch.
    /// </summary>
    protected override int GetKeyImpl(System.Type type) => System.Array.IndexOf(knownTypes, type);
    /// <summary>
    /// This order is the key contract. Index 0 is BonusPackage, index 9 is the nested
    /// PlayData.Record and index 12 is Root. Appending a new type at the end, with a matching case
    /// 13 in both switches, leaves all existing keys unchanged.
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
    /// <summary>
    /// Nothing is set up per instance; the only lookup table is the static knownTypes array, which
    /// all instances share.
    /// </summary>
    public DataBuilder()
    {
    }
    /// <summary>
    /// The TypeModel base calls this with the key that GetKeyImpl returned. The value is cast to
    /// the type at that index, and the cast also picks the matching Write overload at compile time.
    /// A value whose type differs from the key's type throws InvalidCastException at the cast.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
        switch(key)
        {
            // Keys 0 to 12 here line up one-to-one with the entries of knownTypes.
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
            // An unmatched key, such as the -1 returned for an unknown type, writes nothing and
            // raises no error here.
            default: break;
        }
    }
    /// <summary>
    /// value is the existing instance to merge into, or null to build a new one. Each Read returns
    /// the merged or new object, so the caller must use the return value rather than assume value
    /// was filled in.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        switch(key)
        {
            // The cast of a null value is allowed, which is how a fresh object is requested from
            // the typed Read.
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
            // An unmatched key returns null rather than throwing, so the caller gets no object at
            // all.
            default: return null;
        }
    }
    /// <summary>
    /// Writes a BonusPackage as fields 1 to 4 plus the shared key field 100. num is omitted when 0,
    /// and each string is omitted only when null, so an empty string is still written.
    /// </summary>
    static void Write(global::Data.BonusPackage obj, ProtoBuf.ProtoWriter dest)
    {
        // The exact-type test rejects subclasses, and ThrowUnexpectedSubtype from the TypeModel
        // base reports the mismatch; only the members listed below would reach the wire for any
        // object. obj must be non-null, because GetType on null throws before this test; the array
        // loops elsewhere skip null elements before calling here.
        if(obj.GetType() != typeof(global::Data.BonusPackage))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.BonusPackage), obj.GetType());
        }
        // num and str are scratch locals, reused for every int and string member in turn.
        int num;
        string str;
        // A zero num is not written, so on read the member keeps whatever the constructor gave it.
        // A round trip of 0 therefore depends on that starting value also being 0.
        if(!((num = obj.num) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // Only a null reference is tested here, so "" goes out as a zero-length string field and
        // comes back as "".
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
            // Field 100 holds key in every type that has one, which is all of them except Gift,
            // PlayData, PlayData.Record and Root. The same number therefore means the same member
            // across these message types.
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. Fields may arrive in any order, and a scalar field seen twice is overwritten, so
    /// the last occurrence wins.
    /// </summary>
    static global::Data.BonusPackage Read(global::Data.BonusPackage obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The loop condition both fetches the next header and ends the loop at the boundary, so no
        // length is tracked here.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch(fieldNumber)
            {
                // The instance is created only when the first field arrives and is registered with
                // the reader through NoteObject before any member is set. If an obj was passed in,
                // it is updated in place instead.
                case 1: if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.num = source.ReadInt32();
                    break;
                case 2: if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    // With the null check, a null result leaves the current name in place instead
                    // of clearing it; the same guard appears on every scalar string member below.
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
                // Unknown field numbers are consumed by SkipField so that the reader stays aligned
                // on the next header. The object is still created, so a message made only of
                // unknown fields yields an instance.
                default:
                    if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        // An empty message, with no fields at all, still produces a fresh BonusPackage, so this
        // Read never returns null.
        if(obj == null) { obj = new global::Data.BonusPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Only key, as field 100, goes on the wire for a GameSetInfo; with a null key the message body
    /// is empty.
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
    /// <summary>
    /// Accepts only field 100 and skips every other field. It returns the passed-in instance
    /// updated, or a new one.
    /// </summary>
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
    /// After the type test nothing is written, so a Gift serializes to an empty message body.
    /// </summary>
    static void Write(global::Data.Gift obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Gift))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Gift), obj.GetType());
        }
    }
    /// <summary>
    /// With no known fields, the switch has only a default branch: every field is skipped, and a
    /// new Gift is returned when none was given.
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
    /// Writes a Level. level is a jagged byte array sent as repeated field 2, one length-delimited
    /// entry per row. It is followed by the dimensions, the index and hinder byte blocks, five
    /// flags and key.
    /// </summary>
    static void Write(global::Data.Level obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Level))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Level), obj.GetType());
        }
        // rows and bytes are reused: bytes holds a single row in the loop and later holds the
        // index and hinder arrays.
        int num;
        byte[][] rows;
        byte[] bytes;
        if(!((num = obj.num) == default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        if(!object.ReferenceEquals(null, (rows = obj.level)))
        {
            // Null rows are skipped, so fewer rows can come back than went out. For example, rows
            // {r0, null, r2} go out as two field-2 entries and return as a two-row array, with r2
            // moved to index 1.
            for(int i = 0; i < rows.Length; i++)
            {
                if(object.ReferenceEquals(null, (bytes = rows[i]))) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(bytes, dest);
            }
        }
        // width, height and blockcount follow the same rule as num: a 0 is not on the wire and is
        // not set on read.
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
        // index and hinder are whole byte arrays, one field each. An empty array is still written;
        // only null is left out.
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
        // Flags are written only when true. false is the default and costs no bytes, and on read
        // an absent flag leaves the object's current value.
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
    /// Merges a Level from the stream. The repeated row field is gathered in runs and appended, the
    /// two byte-block fields merge with any bytes already present, and the scalar fields overwrite.
    /// </summary>
    static global::Data.Level Read(global::Data.Level obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            byte[][] rows, allRows;
            // These locals are declared once per loop pass but are used only by the array-building
            // cases.
            System.Collections.Generic.List<byte[]> list;
            int repeatedField, oldCount;
            byte[] bytes;
            string str;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.num = source.ReadInt32();
                    break;
                case 2: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The current rows are captured before reading, so the new run is added after
                    // them instead of replacing them.
                    rows = obj.level;
                    list = new System.Collections.Generic.List<byte[]>();
                    // source.FieldNumber is the number of the header just read, which is 2 here.
                    // TryReadFieldHeader consumes the next header only when it carries that same
                    // number. The loop therefore reads one unbroken run of rows and leaves any
                    // other header for the outer while.
                    repeatedField = source.FieldNumber;
                    do
                    {
                        // Passing null makes AppendBytes return a new array for each row instead
                        // of joining it onto an earlier one.
                        list.Add(ProtoBuf.ProtoReader.AppendBytes(null, source));
                    } while (source.TryReadFieldHeader(repeatedField));
                    // An absent array counts as zero existing rows, so the first run in a fresh
                    // Level sizes the array to exactly its own length.
                    oldCount = (rows == null ? 0 : rows.Length);
                    // The rows from this run go after the existing ones. For example, 3 existing
                    // rows plus a run of 2 give a 5-slot array with the new rows at indexes 3 and
                    // 4. A second, separate run of field 2 later in the same message is appended
                    // the same way.
                    allRows = new byte[oldCount + list.Count][];
                    // Copying is skipped when nothing exists yet, since rows may be null.
                    if(oldCount != 0) rows.CopyTo(allRows, 0);
                    list.CopyTo(allRows, oldCount);
                    // The member is replaced by a new array each time, so any other reference to
                    // the old array does not see the added rows.
                    obj.level = allRows;
                    break;
                case 3: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.width = source.ReadInt32();
                    break;
                case 4: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.height = source.ReadInt32();
                    break;
                case 5: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.blockcount = source.ReadInt32();
                    break;
                case 6: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Passing the current index lets AppendBytes add the new bytes to the end of
                    // it. If field 6 occurs twice, the two blocks are joined rather than the later
                    // one replacing the first.
                    bytes = ProtoBuf.ProtoReader.AppendBytes(obj.index, source);
                    if(bytes != null) obj.index = bytes;
                    break;
                case 7: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // hinder follows the same joining rule as index, under field 7.
                    bytes = ProtoBuf.ProtoReader.AppendBytes(obj.hinder, source);
                    if(bytes != null) obj.hinder = bytes;
                    break;
                case 8: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // ReadBoolean reads a varint, and a flag present on the wire sets the member
                    // outright, whether true or false.
                    obj.isSpecial = source.ReadBoolean();
                    break;
                case 9: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.isRotate = source.ReadBoolean();
                    break;
                case 10: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.isDouble = source.ReadBoolean();
                    break;
                case 11: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.isShape = source.ReadBoolean();
                    break;
                case 12: if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.isFake = source.ReadBoolean();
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
        // obj is still null here only for an empty sub-message, which means an empty Level entry
        // still takes a slot in the array it is read into.
        if(obj == null) { obj = new global::Data.Level(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes a MultiPackage: name in field 1, then each Level as a nested message under field 50,
    /// then key.
    /// </summary>
    static void Write(global::Data.MultiPackage obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.MultiPackage))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.MultiPackage), obj.GetType());
        }
        string str;
        global::Data.Level[] levels;
        global::Data.Level level;
        if(!object.ReferenceEquals(null, (str = obj.name)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        // A null levels array writes nothing. An empty array writes nothing as well, so both read
        // back as whatever the member held before.
        if(!object.ReferenceEquals(null, (levels = obj.levels)))
        {
            for(int i = 0; i < levels.Length; i++)
            {
                if(object.ReferenceEquals(null, (level = levels[i]))) continue;
                // Field 50 uses the length-delimited wire type because each Level is a
                // sub-message. StartSubItem opens the length-prefixed block and returns a token;
                // Write then emits the Level's fields inside the block, and EndSubItem must
                // receive that same token to close it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(level, dest);
                Write(level, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if(!object.ReferenceEquals(null, (str = obj.key)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
    }
    /// <summary>
    /// Reads name and key, plus runs of field 50 as Level sub-messages, which are appended to any
    /// levels already present.
    /// </summary>
    static global::Data.MultiPackage Read(global::Data.MultiPackage obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            global::Data.Level[] levels, allLevels;
            System.Collections.Generic.List<global::Data.Level> list;
            int repeatedField, oldCount;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.MultiPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.name = str;
                    break;
                case 50: if(obj == null) { obj = new global::Data.MultiPackage(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The existing levels are kept, so reading into an already-filled MultiPackage
                    // adds to its list rather than replacing it.
                    levels = obj.levels;
                    list = new System.Collections.Generic.List<global::Data.Level>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        // StartSubItem limits the reader to this Level's bytes, so the nested Read
                        // stops when ReadFieldHeader returns 0 at the end of the block. EndSubItem
                        // then returns the reader to the outer message.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read with a null target, so a new Level is built for
                        // every block rather than merged into an existing element.
                        global::Data.Level level = Read((global::Data.Level) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(level);
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (levels == null ? 0 : levels.Length);
                    // For example, an existing 1-level array and a run of 4 entries give a 5-level
                    // array with the old level first.
                    allLevels = new global::Data.Level[oldCount + list.Count];
                    if(oldCount != 0) levels.CopyTo(allLevels, 0);
                    list.CopyTo(allLevels, oldCount);
                    obj.levels = allLevels;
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

    /// <summary>
    /// NetWorkGameInfo writes only key, as field 100.
    /// </summary>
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
    /// <summary>
    /// Reads key from field 100 and skips everything else. Root passes in its current
    /// netWorkGameInfo, so that instance is updated in place.
    /// </summary>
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

    /// <summary>
    /// Options writes only key, as field 100.
    /// </summary>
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
    /// <summary>
    /// Reads key from field 100 and skips anything else. Root passes in its current options, so
    /// that member is updated rather than replaced.
    /// </summary>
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
    /// Writes a Package in ascending field order: strings in 2 to 4, the quest flag in 5, unlock
    /// conditions as repeated field 10, the bonus flag in 13, gameSetName in 30, levels as repeated
    /// sub-messages under 50, and key in 100.
    /// </summary>
    static void Write(global::Data.Package obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Package))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Package), obj.GetType());
        }
        string str;
        string[] conditions;
        string condition;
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
        // quest and bonus are written only when true, as with the Level flags.
        if((b = obj.quest) != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(b, dest);
        }
        if(!object.ReferenceEquals(null, conditions = obj.unlockcondition))
        {
            // Each unlock condition is its own field-10 entry. Null entries are dropped, so the
            // array read back can be shorter than the one written.
            for(int i = 0; i < conditions.Length; i++)
            {
                if(object.ReferenceEquals(null, condition = conditions[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(condition, dest);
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
        // Levels are written with the same nested-message pattern and field number 50 that
        // MultiPackage uses.
        global::Data.Level[] levels = obj.levels;
        global::Data.Level item;
        if(levels != null)
        {
            for(int i = 0; i < levels.Length; ++i)
            {
                if(object.ReferenceEquals(null, item = levels[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, dest);
                // The token from StartSubItem is passed to EndSubItem only after the whole Level,
                // including its rows, has been written inside the block.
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
    /// <summary>
    /// Reads a Package. The repeated fields 10 and 50 append to any existing arrays, while every
    /// scalar field overwrites.
    /// </summary>
    static global::Data.Package Read(global::Data.Package obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            string[] strings, allStrings;
            System.Collections.Generic.List<string> list;
            System.Collections.Generic.List<global::Data.Level> levelList;
            int repeatedField, oldCount;
            global::Data.Level[] levels, allLevels;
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
                    obj.quest = source.ReadBoolean();
                    break;
                case 10: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Condition strings are gathered in one unbroken run of field 10 and then
                    // added after the existing conditions. For example, existing {"a"} plus a run
                    // of two gives three entries.
                    strings = obj.unlockcondition;
                    list = new System.Collections.Generic.List<string>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        // Whatever ReadString returns is added as is; there is no null check here
                        // as there is on the single string members.
                        list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (strings == null ? 0 : strings.Length);
                    allStrings = new string[oldCount + list.Count];
                    if(oldCount != 0) strings.CopyTo(allStrings, 0);
                    list.CopyTo(allStrings, oldCount);
                    obj.unlockcondition = allStrings;
                    break;
                case 13: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.bonus = source.ReadBoolean();
                    break;
                case 30: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    str = source.ReadString();
                    if(str != null) obj.gameSetName = str;
                    break;
                // Levels are read exactly as in MultiPackage, each as a new Level sub-message.
                case 50: if(obj == null) { obj = new global::Data.Package(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    levels = obj.levels;
                    levelList = new System.Collections.Generic.List<global::Data.Level>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Data.Level level = Read((global::Data.Level) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        levelList.Add(level);
                    } while (source.TryReadFieldHeader(repeatedField));
                    // As with rows, an absent array counts as zero, so the first run alone sizes
                    // the new array.
                    oldCount = (levels == null ? 0 : levels.Length);
                    allLevels = new global::Data.Level[oldCount + levelList.Count];
                    if(oldCount != 0) levels.CopyTo(allLevels, 0);
                    levelList.CopyTo(allLevels, oldCount);
                    obj.levels = allLevels;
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
    /// Writes a PlayData: name in field 1, country in 2, records as repeated sub-messages under
    /// field 3, then ELO, win and lose as varints in 4 to 6, each omitted when 0.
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
        // j is reused for the three counters.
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
                // Null records are skipped, so on read every record after a null moves down by one
                // position.
                if(object.ReferenceEquals(null, (record = records[i]))) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(record, dest);
                Write(record, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // A negative counter is still written as an int32 varint, which the protobuf format
        // encodes in ten bytes.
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
    /// <summary>
    /// Reads a PlayData. Records in field 3 are appended to any existing array, and the counters
    /// and strings overwrite.
    /// </summary>
    static global::Data.PlayData Read(global::Data.PlayData obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            global::Data.PlayData.Record[] records, allRecords;
            System.Collections.Generic.List<global::Data.PlayData.Record> list;
            int repeatedField, oldCount;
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
                case 3: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The current records are kept and the new run is added after them, as with
                    // Level rows.
                    records = obj.records;
                    list = new System.Collections.Generic.List<global::Data.PlayData.Record>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each record is read into a new PlayData.Record within the bounds of its
                        // own sub-item.
                        global::Data.PlayData.Record record = Read((global::Data.PlayData.Record) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(record);
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (records == null ? 0 : records.Length);
                    allRecords = new global::Data.PlayData.Record[oldCount + list.Count];
                    if(oldCount != 0) records.CopyTo(allRecords, 0);
                    list.CopyTo(allRecords, oldCount);
                    obj.records = allRecords;
                    break;
                case 4: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.ELO = source.ReadInt32();
                    break;
                case 5: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.win = source.ReadInt32();
                    break;
                case 6: if(obj == null) { obj = new global::Data.PlayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.lose = source.ReadInt32();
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
    /// Writes a PlayData.Record as lv in field 1, omitted when 0, and data in field 2, omitted when
    /// null.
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
    /// <summary>
    /// Reads lv and data. As with the other readers, an empty record still yields an instance.
    /// </summary>
    static global::Data.PlayData.Record Read(global::Data.PlayData.Record obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.PlayData.Record(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.lv = source.ReadInt32();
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
    /// Writes a Quest: num, three display strings, successmethod and cleartarget as repeated
    /// strings, clearcount as repeated ints, two more display strings, and key. Fields go out in
    /// ascending order, 1 to 9 and then 100.
    /// </summary>
    static void Write(global::Data.Quest obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Quest))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Quest), obj.GetType());
        }
        int num;
        string str;
        string[] strings;
        string item;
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
        // An empty successmethod array writes no entries, so reading gives back the member's prior
        // value rather than an empty array; cleartarget behaves the same way.
        if(!object.ReferenceEquals(null, strings = obj.successmethod))
        {
            for(int i = 0; i < strings.Length; i++)
            {
                if(object.ReferenceEquals(null, item = strings[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        if(!object.ReferenceEquals(null, strings = obj.cleartarget))
        {
            for(int i = 0; i < strings.Length; i++)
            {
                if(object.ReferenceEquals(null, item = strings[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        // clearcount is written unpacked, with one field-7 header per value. Unlike the scalar
        // num, every element is written, zeros included, so {0, 5} produces two entries.
        if(!object.ReferenceEquals(null, obj.clearcount))
        {
            // An empty clearcount array writes nothing, so on read the member keeps its prior
            // value rather than becoming an empty array.
            foreach(int count in obj.clearcount)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(count, dest);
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
    /// <summary>
    /// Reads a Quest. The string arrays and clearcount append to their existing contents, while the
    /// scalars overwrite.
    /// </summary>
    static global::Data.Quest Read(global::Data.Quest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            int repeatedField, oldCount;
            string str;
            string[] strings, allStrings;
            System.Collections.Generic.List<string> list;
            switch(fieldNumber)
            {
                case 1: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    obj.num = source.ReadInt32();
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
                    // successmethod and cleartarget use the same gather-then-append pattern, each
                    // under its own field number.
                    strings = obj.successmethod;
                    list = new System.Collections.Generic.List<string>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (strings == null ? 0 : strings.Length);
                    allStrings = new string[oldCount + list.Count];
                    if(oldCount != 0) strings.CopyTo(allStrings, 0);
                    list.CopyTo(allStrings, oldCount);
                    obj.successmethod = allStrings;
                    break;
                case 6: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    strings = obj.cleartarget;
                    list = new System.Collections.Generic.List<string>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (strings == null ? 0 : strings.Length);
                    allStrings = new string[oldCount + list.Count];
                    if(oldCount != 0) strings.CopyTo(allStrings, 0);
                    list.CopyTo(allStrings, oldCount);
                    obj.cleartarget = allStrings;
                    break;
                case 7: if(obj == null) { obj = new global::Data.Quest(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // clearcount is read in either encoding, so data from a packed writer and from
                    // an unpacked writer both load.
                    int[] ints = obj.clearcount, allInts;
                    System.Collections.Generic.List<int> listInt = new System.Collections.Generic.List<int>();
                    // A length-delimited wire type on field 7 means the packed form, in which one
                    // block holds many varints. Any other wire type is the unpacked form, with one
                    // varint per header.
                    if(source.WireType == ProtoBuf.WireType.String)
                    {
                        // Inside the packed block, HasSubValue reports whether another varint
                        // remains before the end of the block. For a 3-byte block holding 1, 2 and
                        // 3, the loop adds three values and stops.
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) listInt.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    }
                    else
                    {
                        // In the unpacked form, consecutive field-7 headers are read until a
                        // different field appears, the same run pattern the string arrays use.
                        repeatedField = source.FieldNumber;
                        do
                        {
                            listInt.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(repeatedField));
                    }
                    // Both encodings add their values after the existing counts. For example,
                    // existing {1} plus a packed block {2, 3} gives {1, 2, 3}.
                    oldCount = (ints == null ? 0 : ints.Length);
                    allInts = new int[oldCount + listInt.Count];
                    if(oldCount != 0) ints.CopyTo(allInts, 0);
                    listInt.CopyTo(allInts, oldCount);
                    obj.clearcount = allInts;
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

    /// <summary>
    /// RecordGifts writes only key, as field 100.
    /// </summary>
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
    /// <summary>
    /// Reads key and skips all else. Root passes in its current recordGifts, so an existing
    /// instance is updated.
    /// </summary>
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
    /// Writes the root message: four single sub-messages in fields 1, 3, 4 and 5, then five arrays
    /// of sub-messages in fields 10, 15, 20, 30 and 35. Each present object goes into its own
    /// length-delimited block, and a null member or element is left out entirely.
    /// </summary>
    static void Write(global::Data.Root obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Data.Root))
        {
            ThrowUnexpectedSubtype(typeof(global::Data.Root), obj.GetType());
        }
        // One token variable serves every block, which works because each block is closed before
        // the next one opens.
        ProtoBuf.SubItemToken token;
        global::Data.Options options;
        global::Data.RecordGifts recordGifts;
        global::Data.GameSetInfo gameSetInfo;
        global::Data.NetWorkGameInfo netWorkGameInfo;
        global::Data.Package[] packages;
        global::Data.Package package;
        global::Data.MultiPackage[] multipackages;
        global::Data.MultiPackage multiPackage;
        global::Data.Quest[] quests;
        global::Data.Quest quest;
        global::Data.BonusPackage[] bonusPackages;
        global::Data.BonusPackage bonusPackage;
        global::Data.PlayData[] dummyPlayData;
        global::Data.PlayData playData;
        // Options goes in field 1. This writer never emits field 2, and the reader skips it if it
        // is present.
        if(!object.ReferenceEquals(null, options = obj.options))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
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
        // Each package becomes a separate field-10 block, and its levels, with their rows, are
        // nested inside that block.
        if(!object.ReferenceEquals(null, packages = obj.packages))
        {
            for(int i = 0; i < packages.Length; i++)
            {
                if(object.ReferenceEquals(null, package = packages[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(package, dest);
                Write(package, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // MultiPackages use field 15, with their Level lists nested the same way as in Package.
        if(!object.ReferenceEquals(null, multipackages = obj.multipackages))
        {
            for(int i = 0; i < multipackages.Length; i++)
            {
                if(object.ReferenceEquals(null, multiPackage = multipackages[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(multiPackage, dest);
                Write(multiPackage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Each quest's string arrays and clearcount values are carried inside its own field-20
        // block.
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
                if(object.ReferenceEquals(null, bonusPackage = bonusPackages[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(bonusPackage, dest);
                Write(bonusPackage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // dummyPlayData entries use field 35 and the PlayData writer, so each one's records are
        // nested inside its block.
        if(!object.ReferenceEquals(null, dummyPlayData = obj.dummyPlayData))
        {
            for(int i = 0; i < dummyPlayData.Length; i++)
            {
                if(object.ReferenceEquals(null, playData = dummyPlayData[i])) continue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(playData, dest);
                Write(playData, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads the root message. Single sub-messages are merged into the existing member objects,
    /// while array fields create a new element per block and append it to the current array.
    /// </summary>
    static global::Data.Root Read(global::Data.Root obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            ProtoBuf.SubItemToken token;
            global::Data.Options options;
            global::Data.RecordGifts recordGifts;
            global::Data.GameSetInfo gameSetInfo;
            global::Data.NetWorkGameInfo netWorkGameInfo;
            global::Data.Package[] packages, allPackages;
            System.Collections.Generic.List<global::Data.Package> list;
            int repeatedField, oldCount;
            global::Data.MultiPackage[] multipackages, allMultipackages;
            global::Data.Quest[] quests, allQuests;
            global::Data.BonusPackage[] bonusPackages, allBonusPackages;
            global::Data.PlayData[] dummyPlayData, allDummyPlayData;
            switch(fieldNumber)
            {
                // Every case creates the Root first if needed, so a stream that starts with any
                // field still has an object to fill.
                case 1: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    options = obj.options;
                    // The sub-item is opened before the nested Read so that Options stops at its
                    // own block end and does not consume the Root's later fields.
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // options is passed as the existing target. When it is null, Read creates a new
                    // instance, and the result is always stored back.
                    options = Read(options, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(options != null) obj.options = options;
                    break;
                // recordGifts, gameSetInfo and netWorkGameInfo follow the same merge steps as
                // options: the current member is read into and then stored back.
                case 3: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    recordGifts = obj.recordGifts;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    recordGifts = Read(recordGifts, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(recordGifts != null) obj.recordGifts = recordGifts;
                    break;
                case 4: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    gameSetInfo = obj.gameSetInfo;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    gameSetInfo = Read(gameSetInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(gameSetInfo != null) obj.gameSetInfo = gameSetInfo;
                    break;
                case 5: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    netWorkGameInfo = obj.netWorkGameInfo;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    netWorkGameInfo = Read(netWorkGameInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(netWorkGameInfo != null) obj.netWorkGameInfo = netWorkGameInfo;
                    break;
                case 10: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    packages = obj.packages;
                    list = new System.Collections.Generic.List<global::Data.Package>();
                    // Packages are gathered for one unbroken run of field 10. If other fields
                    // split the packages into several runs, each run is appended in the order it
                    // arrives.
                    repeatedField = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Package elements are never merged into existing ones; each block becomes
                        // a new Package.
                        global::Data.Package package = Read((global::Data.Package) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(package);
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (packages == null ? 0 : packages.Length);
                    // For example, 2 packages already on obj and a run of 3 give 5, with the new
                    // ones at indexes 2 to 4.
                    allPackages = new global::Data.Package[oldCount + list.Count];
                    if(oldCount != 0) packages.CopyTo(allPackages, 0);
                    list.CopyTo(allPackages, oldCount);
                    obj.packages = allPackages;
                    break;
                case 15: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    multipackages = obj.multipackages;
                    System.Collections.Generic.List<global::Data.MultiPackage> listMulti = new System.Collections.Generic.List<global::Data.MultiPackage>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each block becomes a new MultiPackage, with its own levels read inside
                        // the block.
                        global::Data.MultiPackage multiPackage = Read((global::Data.MultiPackage) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listMulti.Add(multiPackage);
                    } while (source.TryReadFieldHeader(repeatedField));
                    // Existing multipackages are kept in front, and the run is appended after
                    // them.
                    oldCount = (multipackages == null ? 0 : multipackages.Length);
                    allMultipackages = new global::Data.MultiPackage[oldCount + listMulti.Count];
                    if(oldCount != 0) multipackages.CopyTo(allMultipackages, 0);
                    listMulti.CopyTo(allMultipackages, oldCount);
                    obj.multipackages = allMultipackages;
                    break;
                case 20: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    quests = obj.quests;
                    System.Collections.Generic.List<global::Data.Quest> listQuest = new System.Collections.Generic.List<global::Data.Quest>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each field-20 block becomes a new Quest, so clearcount in packed or
                        // unpacked form is handled inside that Read.
                        global::Data.Quest quest = Read((global::Data.Quest) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listQuest.Add(quest);
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (quests == null ? 0 : quests.Length);
                    allQuests = new global::Data.Quest[oldCount + listQuest.Count];
                    if(oldCount != 0) quests.CopyTo(allQuests, 0);
                    listQuest.CopyTo(allQuests, oldCount);
                    obj.quests = allQuests;
                    break;
                case 30: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bonusPackages = obj.bonusPackages;
                    System.Collections.Generic.List<global::Data.BonusPackage> listBonusPackage = new System.Collections.Generic.List<global::Data.BonusPackage>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Bonus packages are read one block at a time into new instances and
                        // appended after any already present.
                        global::Data.BonusPackage bonusPackage = Read((global::Data.BonusPackage) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listBonusPackage.Add(bonusPackage);
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (bonusPackages == null ? 0 : bonusPackages.Length);
                    allBonusPackages = new global::Data.BonusPackage[oldCount + listBonusPackage.Count];
                    if(oldCount != 0) bonusPackages.CopyTo(allBonusPackages, 0);
                    listBonusPackage.CopyTo(allBonusPackages, oldCount);
                    obj.bonusPackages = allBonusPackages;
                    break;
                case 35: if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    dummyPlayData = obj.dummyPlayData;
                    System.Collections.Generic.List<global::Data.PlayData> listPlayData = new System.Collections.Generic.List<global::Data.PlayData>();
                    repeatedField = source.FieldNumber;
                    do
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each field-35 block becomes a new PlayData, including the records nested
                        // in it.
                        global::Data.PlayData playData = Read((global::Data.PlayData) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        listPlayData.Add(playData);
                    } while (source.TryReadFieldHeader(repeatedField));
                    oldCount = (dummyPlayData == null ? 0 : dummyPlayData.Length);
                    allDummyPlayData = new global::Data.PlayData[oldCount + listPlayData.Count];
                    if(oldCount != 0) dummyPlayData.CopyTo(allDummyPlayData, 0);
                    listPlayData.CopyTo(allDummyPlayData, oldCount);
                    obj.dummyPlayData = allDummyPlayData;
                    break;
                // Field 2 and every other number not listed above are skipped without error.
                default:
                    if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.SkipField(); break;
            }
        }
        // An empty stream yields an empty Root, with every member left at its constructor value.
        if(obj == null) { obj = new global::Data.Root(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

}
