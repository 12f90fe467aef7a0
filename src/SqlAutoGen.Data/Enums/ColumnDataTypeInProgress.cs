using System.ComponentModel;

namespace SqlAutoGen.Data.Enums;

/// <summary>
/// Members have implicit values. The first nine match ColumnDataType (Primitive 0 through Enum 8),
/// and from File (9) on the two enums diverge, so casting between them by integer holds only up to
/// Enum.
/// </summary>
public enum ColumnDataTypeInProgress
{
    /// <summary>
    /// Represents basic primitive data types like int, byte, string, bool, etc.
    /// </summary>
    [Description("Represents basic primitive data types like int, byte, string, bool, etc.")]
    Primitive,

    /// <summary>
    /// An array of a join table where the current table is the main object of the referenced join table
    /// </summary>
    [Description("An array of a join table where the current table is the main object of the referenced join table.")]
    ChildArray,

    /// <summary>
    /// An array of a join table where the current table is a child object of the referenced join table. Does not exist in *Data, *Struct, and *Records.
    /// </summary>
    [Description("An array of a join table where the current table is a child object of the referenced join table. Does not exist in *Data, *Struct, and *Records.")]
    ParentArray,

    /// <summary>
    /// The main object of a join table. Does not exist in *Data, *Struct, and *Records.
    /// </summary>
    [Description("The main object of a join table. Does not exist in *Data, *Struct, and *Records.")]
    MainObject,

    /// <summary>
    /// An object that is joined with the main object.
    /// </summary>
    [Description("An object that is joined with the main object.")]
    ChildObject,

    /// <summary>
    /// An object in a key table representing a one-to-one relationship.
    /// </summary>
    [Description("An object in a key table representing a one-to-one relationship.")]
    Object,

    /// <summary>
    /// A unique string that will be used as a foreign key.
    /// </summary>
    [Description("A unique string that will be used as a foreign key.")]
    Unique,

    /// <summary>
    /// A string that stores hashed values.
    /// </summary>
    [Description("A string that stores hashed values.")]
    Hash,

    /// <summary>
    /// Read-only values where the ID represents a value of an enum.
    /// </summary>
    [Description("Read-only values where the ID represents a value of an enum.")]
    Enum,

    /// <summary>
    /// Represents a file path or binary data associated with a file in the database.
    /// </summary>
    [Description("Represents a file path or binary data associated with a file in the database.")]
    File,

    /// <summary>
    /// Stores image data or a reference to an image file.
    /// </summary>
    [Description("Stores image data or a reference to an image file.")]
    Image,

    /// <summary>
    /// Stores a thumbnail version of an image for optimized display.
    /// </summary>
    [Description("Stores a thumbnail version of an image for optimized display.")]
    ImageThumb,

    /// <summary>
    /// Stores video data or a reference to a video file.
    /// </summary>
    [Description("Stores video data or a reference to a video file.")]
    Video,

    /// <summary>
    /// Stores a thumbnail version of a video for preview purposes.
    /// </summary>
    [Description("Stores a thumbnail version of a video for preview purposes.")]
    VideoThumb,

    /// <summary>
    /// Represents a two-dimensional vector for spatial or mathematical computations.
    /// </summary>
    [Description("Represents a two-dimensional vector for spatial or mathematical computations.")]
    Vector2,

    /// <summary>
    /// Represents a three-dimensional vector for 3D graphics and spatial data.
    /// </summary>
    [Description("Represents a three-dimensional vector for 3D graphics and spatial data.")]
    Vector3,

    /// <summary>
    /// Represents a four-dimensional vector for advanced mathematical computations.
    /// </summary>
    [Description("Represents a four-dimensional vector for advanced mathematical computations.")]
    Vector4,

    /// <summary>
    /// Stores date and time information for timestamps and scheduling.
    /// </summary>
    [Description("Stores date and time information for timestamps and scheduling.")]
    DateTime,

    /// <summary>
    /// Stores binary data of variable length for files and multimedia.
    /// </summary>
    [Description("Stores binary data of variable length for files and multimedia.")]
    Binary,

    /// <summary>
    /// Represents a set of flags for combined boolean options using bitwise operations.
    /// </summary>
    [Description(
        "Represents a set of flags for combined boolean options using bitwise operations.")]
    Flags,

    /// <summary>
    /// Stores file data encoded in Base64 format for embedding within text.
    /// </summary>
    [Description("Stores file data encoded in Base64 format for embedding within text.")]
    FileBase64,

    /// <summary>
    /// Represents code snippets or scripts stored as text.
    /// </summary>
    [Description("Represents code snippets or scripts stored as text.")]
    Code,

    /// <summary>
    /// Handles translation strings for localization purposes.
    /// </summary>
    [Description("Handles translation strings for localization purposes.")]
    Translate,

    /// <summary>
    /// Represents corrected or validated data entries for maintaining integrity.
    /// </summary>
    [Description("Represents corrected or validated data entries for maintaining integrity.")]
    Correct,

    /// <summary>
    /// Represents vectorized data for efficient mathematical computations.
    /// </summary>
    [Description("Represents vectorized data for efficient mathematical computations.")]
    Vectorize,

    /// <summary>
    /// Aligns data structures or values according to specific rules or formats.
    /// </summary>
    [Description("Aligns data structures or values according to specific rules or formats.")]
    Align,

    /// <summary>
    /// Concatenates multiple strings or data segments into a single entity.
    /// </summary>
    [Description("Concatenates multiple strings or data segments into a single entity.")]
    Concat,

    /// <summary>
    /// Represents version numbers for tracking changes and updates.
    /// </summary>
    [Description("Represents version numbers for tracking changes and updates.")]
    VersionNumber,

    /// <summary>
    /// Stores address information including street, city, state, and zip code.
    /// </summary>
    [Description("Stores address information including street, city, state, and zip code.")]
    Address,

    /// <summary>
    /// Represents multiple enumeration values for complex enum-based data.
    /// </summary>
    [Description("Represents multiple enumeration values for complex enum-based data.")]
    Enums,

    /// <summary>
    /// Stores the weights of a neural network for machine learning model persistence.
    /// </summary>
    [Description("Stores the weights of a neural network for machine learning model persistence.")]
    NeuralNetworkWeights,

    /// <summary>
    /// Represents the structure of a decision tree used in algorithms.
    /// </summary>
    [Description("Represents the structure of a decision tree used in algorithms.")]
    DecisionTree,

    /// <summary>
    /// Stores a compact feature vector optimized for machine learning applications.
    /// </summary>
    [Description("Stores a compact feature vector optimized for machine learning applications.")]
    MLCompactFeatureVector,

    /// <summary>
    /// Represents a singly or doubly linked list data structure.
    /// </summary>
    [Description("Represents a singly or doubly linked list data structure.")]
    LinkedList,

    /// <summary>
    /// Represents a binary tree structure for hierarchical data storage.
    /// </summary>
    [Description("Represents a binary tree structure for hierarchical data storage.")]
    BinaryTree,

    /// <summary>
    /// Represents a graph structure composed of nodes and edges.
    /// </summary>
    [Description("Represents a graph structure composed of nodes and edges.")]
    Graph,

    /// <summary>
    /// Represents a stack (Last-In-First-Out) data structure.
    /// </summary>
    [Description("Represents a stack (Last-In-First-Out) data structure.")]
    Stack,

    /// <summary>
    /// Represents a queue (First-In-First-Out) data structure.
    /// </summary>
    [Description("Represents a queue (First-In-First-Out) data structure.")]
    Queue,

    /// <summary>
    /// Represents a priority-based queue for managing tasks with varying importance.
    /// </summary>
    [Description("Represents a priority-based queue for managing tasks with varying importance.")]
    PriorityQueue,

    /// <summary>
    /// Represents a 2x2 matrix for mathematical computations and transformations.
    /// </summary>
    [Description("Represents a 2x2 matrix for mathematical computations and transformations.")]
    Matrix2X2,

    /// <summary>
    /// Represents a 3x3 matrix for advanced mathematical and graphical transformations.
    /// </summary>
    [Description("Represents a 3x3 matrix for advanced mathematical and graphical transformations.")]
    Matrix3X3,

    /// <summary>
    /// Represents a 4x4 matrix for 3D graphics transformations and projections.
    /// </summary>
    [Description("Represents a 4x4 matrix for 3D graphics transformations and projections.")]
    Matrix4X4,

    /// <summary>
    /// Represents a 5x5 matrix for complex mathematical models and computations.
    /// </summary>
    [Description("Represents a 5x5 matrix for complex mathematical models and computations.")]
    Matrix5X5,

    /// <summary>
    /// Represents a 6x6 matrix for high-dimensional mathematical computations.
    /// </summary>
    [Description("Represents a 6x6 matrix for high-dimensional mathematical computations.")]
    Matrix6X6,

    /// <summary>
    /// Represents a quaternion for encoding rotations in 3D space.
    /// </summary>
    [Description("Represents a quaternion for encoding rotations in 3D space.")]
    Quaternion,

    /// <summary>
    /// Represents Euler angles for describing rotations around principal axes.
    /// </summary>
    [Description("Represents Euler angles for describing rotations around principal axes.")]
    EulerAngles,

    /// <summary>
    /// Represents a color in RGBA format with red, green, blue, and alpha channels.
    /// </summary>
    [Description("Represents a color in RGBA format with red, green, blue, and alpha channels.")]
    ColorRGBA,

    /// <summary>
    /// Represents a color in ARGB format with alpha, red, green, and blue channels.
    /// </summary>
    [Description("Represents a color in ARGB format with alpha, red, green, and blue channels.")]
    ColorARGB,

    /// <summary>
    /// Represents a color in RGB format with red, green, and blue channels.
    /// </summary>
    [Description("Represents a color in RGB format with red, green, and blue channels.")]
    ColorRGB,

    /// <summary>
    /// Represents a color in HSV format with hue, saturation, and value components.
    /// </summary>
    [Description("Represents a color in HSV format with hue, saturation, and value components.")]
    ColorHSV,

    /// <summary>
    /// Represents a grayscale color value ranging from black to white.
    /// </summary>
    [Description("Represents a grayscale color value ranging from black to white.")]
    ColorGrayscale,

    /// <summary>
    /// Represents a rectangular shape defined by position and dimensions.
    /// </summary>
    [Description("Represents a rectangular shape defined by position and dimensions.")]
    Rectangle,

    /// <summary>
    /// Represents a circular shape defined by center and radius.
    /// </summary>
    [Description("Represents a circular shape defined by center and radius.")]
    Circle,

    /// <summary>
    /// Represents a spherical shape defined by center and radius.
    /// </summary>
    [Description("Represents a spherical shape defined by center and radius.")]
    Sphere,

    /// <summary>
    /// Represents a plane defined by a normal vector and distance from the origin.
    /// </summary>
    [Description("Represents a plane defined by a normal vector and distance from the origin.")]
    Plane,

    /// <summary>
    /// Represents a ray defined by origin point and direction vector.
    /// </summary>
    [Description("Represents a ray defined by origin point and direction vector.")]
    Ray,

    /// <summary>
    /// Represents a capsule shape defined by two endpoints and a radius.
    /// </summary>
    [Description("Represents a capsule shape defined by two endpoints and a radius.")]
    Capsule,

    /// <summary>
    /// Represents a cylindrical shape defined by base, height, and radius.
    /// </summary>
    [Description("Represents a cylindrical shape defined by base, height, and radius.")]
    Cylinder,

    /// <summary>
    /// Represents a conical shape defined by base radius and height.
    /// </summary>
    [Description("Represents a conical shape defined by base radius and height.")]
    Cone,

    /// <summary>
    /// Represents a toroidal (donut) shape defined by major and minor radii.
    /// </summary>
    [Description("Represents a toroidal (donut) shape defined by major and minor radii.")]
    Torus,

    /// <summary>
    /// Represents an axis-aligned bounding box defined by minimum and maximum points.
    /// </summary>
    [Description("Represents an axis-aligned bounding box defined by minimum and maximum points.")]
    BoundingBox,

    /// <summary>
    /// Represents a bounding sphere defined by center point and radius.
    /// </summary>
    [Description("Represents a bounding sphere defined by center point and radius.")]
    BoundingSphere,

    /// <summary>
    /// Represents a transformation including translation, rotation, and scaling.
    /// </summary>
    [Description("Represents a transformation including translation, rotation, and scaling.")]
    Transform,

    /// <summary>
    /// Represents an affine transformation matrix for linear mappings and translations.
    /// </summary>
    [Description("Represents an affine transformation matrix for linear mappings and translations.")]
    AffineTransform,

    /// <summary>
    /// Represents a projection matrix for projecting 3D coordinates onto a 2D plane.
    /// </summary>
    [Description(
        "Represents a projection matrix for projecting 3D coordinates onto a 2D plane.")]
    ProjectionMatrix,

    /// <summary>
    /// Represents a view matrix for transforming world coordinates to camera coordinates.
    /// </summary>
    [Description(
        "Represents a view matrix for transforming world coordinates to camera coordinates.")]
    ViewMatrix,

    /// <summary>
    /// Represents a general transformation matrix combining multiple operations.
    /// </summary>
    [Description("Represents a general transformation matrix combining multiple operations.")]
    TransformationMatrix,

    /// <summary>
    /// Represents polar coordinates defined by radius and angle.
    /// </summary>
    [Description("Represents polar coordinates defined by radius and angle.")]
    PolarCoordinates,

    /// <summary>
    /// Represents a two-dimensional tensor for mathematical and machine learning computations.
    /// </summary>
    [Description("Represents a two-dimensional tensor for mathematical and machine learning computations.")]
    Tensor2D,

    /// <summary>
    /// Represents a three-dimensional tensor for advanced mathematical and machine learning computations.
    /// </summary>
    [Description("Represents a three-dimensional tensor for advanced mathematical and machine learning computations.")]
    Tensor3D,

    /// <summary>
    /// Represents a four-dimensional tensor for complex mathematical and machine learning models.
    /// </summary>
    [Description("Represents a four-dimensional tensor for complex mathematical and machine learning models.")]
    Tensor4D,

    /// <summary>
    /// Represents homogeneous coordinates for projective geometry and perspective projections.
    /// </summary>
    [Description("Represents homogeneous coordinates for projective geometry and perspective projections.")]
    HomogeneousCoordinates,

    /// <summary>
    /// Represents a fixed-size array with two elements for performance-critical applications.
    /// </summary>
    [Description("Represents a fixed-size array with two elements for performance-critical applications.")]
    FixedSizeArray2,

    /// <summary>
    /// Represents a fixed-size array with three elements for performance optimization.
    /// </summary>
    [Description("Represents a fixed-size array with three elements for performance optimization.")]
    FixedSizeArray3,

    /// <summary>
    /// Represents a fixed-size array with four elements for efficient constant-size scenarios.
    /// </summary>
    [Description("Represents a fixed-size array with four elements for efficient constant-size scenarios.")]
    FixedSizeArray4,

    /// <summary>
    /// Represents a fixed-size array with a variable number of elements (N).
    /// </summary>
    [Description("Represents a fixed-size array with a variable number of elements (N).")]
    FixedSizeArrayN,

    /// <summary>
    /// Represents a fixed-size list with two elements for performance-oriented scenarios.
    /// </summary>
    [Description("Represents a fixed-size list with two elements for performance-oriented scenarios.")]
    FixedList2,

    /// <summary>
    /// Represents a fixed-size list with four elements for efficiency.
    /// </summary>
    [Description("Represents a fixed-size list with four elements for efficiency.")]
    FixedList4,

    /// <summary>
    /// Represents a set of bits for efficient storage and manipulation of boolean flags.
    /// </summary>
    [Description("Represents a set of bits for efficient storage and manipulation of boolean flags.")]
    BitSet,

    /// <summary>
    /// Represents a bitmask used for flag operations and efficient data manipulation.
    /// </summary>
    [Description("Represents a bitmask used for flag operations and efficient data manipulation.")]
    BitMask,

    /// <summary>
    /// Represents an 8-bit flag set for compact storage of boolean flags.
    /// </summary>
    [Description("Represents an 8-bit flag set for compact storage of boolean flags.")]
    Flags8,

    /// <summary>
    /// Represents a 16-bit flag set for efficient storage of up to sixteen boolean flags.
    /// </summary>
    [Description("Represents a 16-bit flag set for efficient storage of up to sixteen boolean flags.")]
    Flags16,

    /// <summary>
    /// Represents a 32-bit flag set for storing up to thirty-two boolean flags compactly.
    /// </summary>
    [Description("Represents a 32-bit flag set for storing up to thirty-two boolean flags compactly.")]
    Flags32,

    /// <summary>
    /// Represents a polynomial expression for mathematical computations.
    /// </summary>
    [Description("Represents a polynomial expression for mathematical computations.")]
    Polynomial,

    /// <summary>
    /// Represents a vector field mapping vectors to points in space.
    /// </summary>
    [Description("Represents a vector field mapping vectors to points in space.")]
    VectorField,

    /// <summary>
    /// Represents a scalar field mapping scalar values to points in space.
    /// </summary>
    [Description("Represents a scalar field mapping scalar values to points in space.")]
    ScalarField,

    /// <summary>
    /// Represents the tensor product of two vectors or tensors.
    /// </summary>
    [Description("Represents the tensor product of two vectors or tensors.")]
    TensorProduct,

    /// <summary>
    /// Represents a fixed-length string with four characters.
    /// </summary>
    [Description("Represents a fixed-length string with four characters.")]
    FixedString4,

    /// <summary>
    /// Represents a fixed-length string with eight characters.
    /// </summary>
    [Description("Represents a fixed-length string with eight characters.")]
    FixedString8,

    /// <summary>
    /// Represents a compact date format for space-efficient storage.
    /// </summary>
    [Description("Represents a compact date format for space-efficient storage.")]
    CompactDate,

    /// <summary>
    /// Represents a compact time format for space-efficient storage.
    /// </summary>
    [Description("Represents a compact time format for space-efficient storage.")]
    CompactTime,

    /// <summary>
    /// Represents a 32-bit date and time value for precise storage.
    /// </summary>
    [Description("Represents a 32-bit date and time value for precise storage.")]
    DateTime32,

    /// <summary>
    /// Represents a fixed-point number with 16 integer bits and 16 fractional bits.
    /// </summary>
    [Description("Represents a fixed-point number with 16 integer bits and 16 fractional bits.")]
    FixedPoint16_16,

    /// <summary>
    /// Represents a fixed-point number with 24 integer bits and 8 fractional bits.
    /// </summary>
    [Description("Represents a fixed-point number with 24 integer bits and 8 fractional bits.")]
    FixedPoint24_8,

    /// <summary>
    /// Represents data compressed using run-length encoding.
    /// </summary>
    [Description("Represents data compressed using run-length encoding.")]
    RunLengthEncoding
}
