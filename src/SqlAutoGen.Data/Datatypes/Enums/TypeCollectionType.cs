namespace SqlAutoGen.Datatypes.Enums;

/// <summary>
/// Not Flags; each member is one collection kind, numbered in declaration order from None = 0, so
/// inserting a member shifts every value after it.
/// </summary>
public enum TypeCollectionType
{
    None = 0,

    // Not Generic

    /// Able to be generic.
    ArrayList,
    /// Able to be generic.
    Hashtable,
    /// Able to be generic.
    Queue,
    /// Able to be generic.
    Stack,
    /// Able to be generic.
    SortedList,
    BitArray,

    List,
    IEnumerable,
    ICollection,
    IList,
    HashSet,
    IReadOnlyList,
    IReadOnlyCollection,
    ISet,
    Dictionary,
    Array,
    LinkedList,
    Queue_Generic,
    Stack_Generic,

    SortedDictionary,
    SortedSet,

    ConcurrentDictionary,
    ConcurrentQueue,
    ConcurrentStack,    // Not Well Known
    ConcurrentBag,      // Not Well Known

    ReadOnlyCollection,
    ReadOnlyDictionary,
    ReadOnlyList,
    ReadOnlySet,        // Not Well Known

    ReadOnlyObservableCollection,

    ImmutableList,
    ImmutableDictionary,
    ImmutableHashSet,
    ImmutableQueue,
    ImmutableStack,
    ImmutableSortedDictionary,
    ImmutableSortedSet,

    ObservableCollection,

    BlockingCollection,

    BitVector32,
    Collection,
    KeyedCollection,

    ConcurrentObservableCollection,

    IReadOnlyDictionary,
    IReadOnlySet,           // Not Well Known
    IDictionary,
    IListDictionary,
    ILookup,
    IProducerConsumerCollection, // Not Well Known

    // Generic
    SortedList_Generic,
    SortedDictionary_Generic,
    SortedSet_Generic,
    LinkedList_Generic,

    SingleDimensionalArray,
    MultiDimensionalArray,
    JaggedArray,

    Tuple,
    ValueTuple,             // Not Well Known

    // Other
    NameValueCollection,
    StringCollection,
    StringDictionary,

    // Non-Generic
    QueueConcurrent,        // Not Well Known
    StackConcurrent,        // Not Well Known

    BlockingCollection_Generic,         // Not Well Known
    ReadOnlyDictionary_Generic,
    ReadOnlyList_Generic,               // Not Well Known
    GenericQueue = Queue_Generic,
    GenericStack = Stack_Generic,
    MultidimensionalArray = MultiDimensionalArray,
}
