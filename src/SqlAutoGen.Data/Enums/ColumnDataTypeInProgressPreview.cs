using System.ComponentModel;

namespace SqlAutoGen.Data.Enums;

/// <summary>
/// This has the same member names in the same order as ColumnDataTypeInProgress, so integer values
/// line up member for member. Only the description texts differ. Adding a member to one without the
/// other breaks that alignment.
/// </summary>
public enum ColumnDataTypeInProgressPreview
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
    [Description(
        "An array of a join table where the current table is a child object of the referenced join table. Does not exist in *Data, *Struct, and *Records.")]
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
    /// Represents file data, storing file paths or binary file content.
    /// </summary>
    [Description("Represents file data, storing file paths or binary file content.")]
    File,

    /// <summary>
    /// Represents image data, stored as binary data or file paths.
    /// </summary>
    [Description("Represents image data, stored as binary data or file paths.")]
    Image,

    /// <summary>
    /// Represents a thumbnail image, typically a smaller version of a full-sized image.
    /// </summary>
    [Description("Represents a thumbnail image, typically a smaller version of a full-sized image.")]
    ImageThumb,

    /// <summary>
    /// Represents video data, such as video files or streams.
    /// </summary>
    [Description("Represents video data, such as video files or streams.")]
    Video,

    /// <summary>
    /// Represents a video thumbnail, typically a snapshot image from a video.
    /// </summary>
    [Description("Represents a video thumbnail, typically a snapshot image from a video.")]
    VideoThumb,

    /// <summary>
    /// Represents a 2D vector with X and Y components.
    /// </summary>
    [Description("Represents a 2D vector with X and Y components.")]
    Vector2,

    /// <summary>
    /// Represents a 3D vector with X, Y, and Z components.
    /// </summary>
    [Description("Represents a 3D vector with X, Y, and Z components.")]
    Vector3,

    /// <summary>
    /// Represents a 4D vector with X, Y, Z, and W components.
    /// </summary>
    [Description("Represents a 4D vector with X, Y, Z, and W components.")]
    Vector4,

    /// <summary>
    /// Represents date and time values.
    /// </summary>
    [Description("Represents date and time values.")]
    DateTime,

    /// <summary>
    /// Represents binary data, typically stored as a BLOB in the database.
    /// </summary>
    [Description("Represents binary data, typically stored as a BLOB in the database.")]
    Binary,

    /// <summary>
    /// Represents a set of bitwise flags, used for flagging multiple boolean options.
    /// </summary>
    [Description(
        "Represents a set of bitwise flags, used for flagging multiple boolean options.")]
    Flags,

    /// <summary>
    /// Represents file data encoded in Base64 format.
    /// </summary>
    [Description("Represents file data encoded in Base64 format.")]
    FileBase64,

    /// <summary>
    /// Represents source code or code snippets as text data.
    /// </summary>
    [Description("Represents source code or code snippets as text data.")]
    Code,

    /// <summary>
    /// Represents text data that requires translation into different languages.
    /// </summary>
    [Description("Represents text data that requires translation into different languages.")]
    Translate,

    /// <summary>
    /// Represents data that needs correction or validation processing.
    /// </summary>
    [Description("Represents data that needs correction or validation processing.")]
    Correct,

    /// <summary>
    /// Represents data that will be transformed into a vector representation.
    /// </summary>
    [Description("Represents data that will be transformed into a vector representation.")]
    Vectorize,

    /// <summary>
    /// Represents data that needs to be aligned, possibly in memory or in a data structure.
    /// </summary>
    [Description("Represents data that needs to be aligned, possibly in memory or in a data structure.")]
    Align,

    /// <summary>
    /// Represents data that results from concatenating multiple values.
    /// </summary>
    [Description("Represents data that results from concatenating multiple values.")]
    Concat,

    /// <summary>
    /// Represents a version number for tracking revisions.
    /// </summary>
    [Description("Represents a version number for tracking revisions.")]
    VersionNumber,

    /// <summary>
    /// Represents an address with multiple components such as street, city, and postal code.
    /// </summary>
    [Description("Represents an address with multiple components such as street, city, and postal code.")]
    Address,

    /// <summary>
    /// Represents multiple enum values, stored as a collection or bit field.
    /// </summary>
    [Description("Represents multiple enum values, stored as a collection or bit field.")]
    Enums,

    /// <summary>
    /// Represents the weights used in a neural network model.
    /// </summary>
    [Description("Represents the weights used in a neural network model.")]
    NeuralNetworkWeights,

    /// <summary>
    /// Represents a decision tree structure used in machine learning or decision making.
    /// </summary>
    [Description("Represents a decision tree structure used in machine learning or decision making.")]
    DecisionTree,

    /// <summary>
    /// Represents a compact feature vector used in machine learning algorithms.
    /// </summary>
    [Description("Represents a compact feature vector used in machine learning algorithms.")]
    MLCompactFeatureVector,

    /// <summary>
    /// Represents a linked list, stored as a sequence of nodes.
    /// </summary>
    [Description("Represents a linked list, stored as a sequence of nodes.")]
    LinkedList,

    /// <summary>
    /// Represents a binary tree, used for hierarchical data representation.
    /// </summary>
    [Description("Represents a binary tree, used for hierarchical data representation.")]
    BinaryTree,

    /// <summary>
    /// Represents a graph with nodes and edges, possibly for relational data.
    /// </summary>
    [Description("Represents a graph with nodes and edges, possibly for relational data.")]
    Graph,

    /// <summary>
    /// Represents a stack (LIFO) data structure.
    /// </summary>
    [Description("Represents a stack (LIFO) data structure.")]
    Stack,

    /// <summary>
    /// Represents a queue (FIFO) data structure.
    /// </summary>
    [Description("Represents a queue (FIFO) data structure.")]
    Queue,

    /// <summary>
    /// Represents a priority queue where elements are served based on priority.
    /// </summary>
    [Description("Represents a priority queue where elements are served based on priority.")]
    PriorityQueue,

    /// <summary>
    /// Represents a 2x2 matrix used in linear algebra.
    /// </summary>
    [Description("Represents a 2x2 matrix used in linear algebra.")]
    Matrix2X2,

    /// <summary>
    /// Represents a 3x3 matrix used in linear algebra.
    /// </summary>
    [Description("Represents a 3x3 matrix used in linear algebra.")]
    Matrix3X3,

    /// <summary>
    /// Represents a 4x4 matrix used in transformations and 3D graphics.
    /// </summary>
    [Description("Represents a 4x4 matrix used in transformations and 3D graphics.")]
    Matrix4X4,

    /// <summary>
    /// Represents a 5x5 matrix used in advanced mathematical computations.
    /// </summary>
    [Description("Represents a 5x5 matrix used in advanced mathematical computations.")]
    Matrix5X5,

    /// <summary>
    /// Represents a 6x6 matrix used in advanced mathematical computations.
    /// </summary>
    [Description("Represents a 6x6 matrix used in advanced mathematical computations.")]
    Matrix6X6,

    /// <summary>
    /// Represents a quaternion used to represent rotations in 3D space.
    /// </summary>
    [Description("Represents a quaternion used to represent rotations in 3D space.")]
    Quaternion,

    /// <summary>
    /// Represents Euler angles for specifying rotations in 3D space.
    /// </summary>
    [Description("Represents Euler angles for specifying rotations in 3D space.")]
    EulerAngles,

    /// <summary>
    /// Represents a color in RGBA format (Red, Green, Blue, Alpha).
    /// </summary>
    [Description("Represents a color in RGBA format (Red, Green, Blue, Alpha).")]
    ColorRGBA,

    /// <summary>
    /// Represents a color in ARGB format (Alpha, Red, Green, Blue).
    /// </summary>
    [Description("Represents a color in ARGB format (Alpha, Red, Green, Blue).")]
    ColorARGB,

    /// <summary>
    /// Represents a color in RGB format (Red, Green, Blue).
    /// </summary>
    [Description("Represents a color in RGB format (Red, Green, Blue).")]
    ColorRGB,

    /// <summary>
    /// Represents a color in HSV format (Hue, Saturation, Value).
    /// </summary>
    [Description("Represents a color in HSV format (Hue, Saturation, Value).")]
    ColorHSV,

    /// <summary>
    /// Represents a grayscale color, with a single intensity value.
    /// </summary>
    [Description("Represents a grayscale color, with a single intensity value.")]
    ColorGrayscale,

    /// <summary>
    /// Represents a rectangle, defined by position and dimensions.
    /// </summary>
    [Description("Represents a rectangle, defined by position and dimensions.")]
    Rectangle,

    /// <summary>
    /// Represents a circle, defined by center point and radius.
    /// </summary>
    [Description("Represents a circle, defined by center point and radius.")]
    Circle,

    /// <summary>
    /// Represents a sphere, defined by center point and radius in 3D space.
    /// </summary>
    [Description("Represents a sphere, defined by center point and radius in 3D space.")]
    Sphere,

    /// <summary>
    /// Represents a plane, defined by a point and a normal vector in 3D space.
    /// </summary>
    [Description("Represents a plane, defined by a point and a normal vector in 3D space.")]
    Plane,

    /// <summary>
    /// Represents a ray, defined by an origin and direction in 3D space.
    /// </summary>
    [Description("Represents a ray, defined by an origin and direction in 3D space.")]
    Ray,

    /// <summary>
    /// Represents a capsule, typically defined by two end points and a radius.
    /// </summary>
    [Description("Represents a capsule, typically defined by two end points and a radius.")]
    Capsule,

    /// <summary>
    /// Represents a cylinder, defined by base center, height, and radius.
    /// </summary>
    [Description("Represents a cylinder, defined by base center, height, and radius.")]
    Cylinder,

    /// <summary>
    /// Represents a cone, defined by base center, height, and base radius.
    /// </summary>
    [Description("Represents a cone, defined by base center, height, and base radius.")]
    Cone,

    /// <summary>
    /// Represents a torus, defined by major and minor radii.
    /// </summary>
    [Description("Represents a torus, defined by major and minor radii.")]
    Torus,

    /// <summary>
    /// Represents an axis-aligned bounding box, used for spatial partitioning.
    /// </summary>
    [Description("Represents an axis-aligned bounding box, used for spatial partitioning.")]
    BoundingBox,

    /// <summary>
    /// Represents a bounding sphere, used for spatial partitioning.
    /// </summary>
    [Description("Represents a bounding sphere, used for spatial partitioning.")]
    BoundingSphere,

    /// <summary>
    /// Represents a transformation, combining translation, rotation, and scaling.
    /// </summary>
    [Description("Represents a transformation, combining translation, rotation, and scaling.")]
    Transform,

    /// <summary>
    /// Represents an affine transformation in geometry.
    /// </summary>
    [Description("Represents an affine transformation in geometry.")]
    AffineTransform,

    /// <summary>
    /// Represents a projection matrix for 3D rendering.
    /// </summary>
    [Description("Represents a projection matrix for 3D rendering.")]
    ProjectionMatrix,

    /// <summary>
    /// Represents a view matrix, defining the camera's position and orientation.
    /// </summary>
    [Description("Represents a view matrix, defining the camera's position and orientation.")]
    ViewMatrix,

    /// <summary>
    /// Represents a transformation matrix for coordinate transformations.
    /// </summary>
    [Description("Represents a transformation matrix for coordinate transformations.")]
    TransformationMatrix,

    /// <summary>
    /// Represents polar coordinates with radius and angle.
    /// </summary>
    [Description("Represents polar coordinates with radius and angle.")]
    PolarCoordinates,

    /// <summary>
    /// Represents a 2-dimensional tensor.
    /// </summary>
    [Description("Represents a 2-dimensional tensor.")]
    Tensor2D,

    /// <summary>
    /// Represents a 3-dimensional tensor.
    /// </summary>
    [Description("Represents a 3-dimensional tensor.")]
    Tensor3D,

    /// <summary>
    /// Represents a 4-dimensional tensor.
    /// </summary>
    [Description("Represents a 4-dimensional tensor.")]
    Tensor4D,

    /// <summary>
    /// Represents homogeneous coordinates, used in projective geometry.
    /// </summary>
    [Description("Represents homogeneous coordinates, used in projective geometry.")]
    HomogeneousCoordinates,

    /// <summary>
    /// Represents a fixed-size array containing two elements.
    /// </summary>
    [Description("Represents a fixed-size array containing two elements.")]
    FixedSizeArray2,

    /// <summary>
    /// Represents a fixed-size array containing three elements.
    /// </summary>
    [Description("Represents a fixed-size array containing three elements.")]
    FixedSizeArray3,

    /// <summary>
    /// Represents a fixed-size array containing four elements.
    /// </summary>
    [Description("Represents a fixed-size array containing four elements.")]
    FixedSizeArray4,

    /// <summary>
    /// Represents a fixed-size array with a specified number of elements.
    /// </summary>
    [Description("Represents a fixed-size array with a specified number of elements.")]
    FixedSizeArrayN,

    /// <summary>
    /// Represents a fixed-size list containing two elements.
    /// </summary>
    [Description("Represents a fixed-size list containing two elements.")]
    FixedList2,

    /// <summary>
    /// Represents a fixed-size list containing four elements.
    /// </summary>
    [Description("Represents a fixed-size list containing four elements.")]
    FixedList4,

    /// <summary>
    /// Represents a set of bits for efficient storage of boolean flags.
    /// </summary>
    [Description("Represents a set of bits for efficient storage of boolean flags.")]
    BitSet,

    /// <summary>
    /// Represents a bitmask used in bitwise operations for flags.
    /// </summary>
    [Description("Represents a bitmask used in bitwise operations for flags.")]
    BitMask,

    /// <summary>
    /// Represents flags stored in an 8-bit value.
    /// </summary>
    [Description("Represents flags stored in an 8-bit value.")]
    Flags8,

    /// <summary>
    /// Represents flags stored in a 16-bit value.
    /// </summary>
    [Description("Represents flags stored in a 16-bit value.")]
    Flags16,

    /// <summary>
    /// Represents flags stored in a 32-bit value.
    /// </summary>
    [Description("Represents flags stored in a 32-bit value.")]
    Flags32,

    /// <summary>
    /// Represents a polynomial, possibly with coefficients and exponents.
    /// </summary>
    [Description("Represents a polynomial, possibly with coefficients and exponents.")]
    Polynomial,

    /// <summary>
    /// Represents a vector field, mapping points to vectors.
    /// </summary>
    [Description("Represents a vector field, mapping points to vectors.")]
    VectorField,

    /// <summary>
    /// Represents a scalar field, mapping points to scalar values.
    /// </summary>
    [Description("Represents a scalar field, mapping points to scalar values.")]
    ScalarField,

    /// <summary>
    /// Represents a tensor product operation between tensors.
    /// </summary>
    [Description("Represents a tensor product operation between tensors.")]
    TensorProduct,

    /// <summary>
    /// Represents a fixed-length string containing 4 characters.
    /// </summary>
    [Description("Represents a fixed-length string containing 4 characters.")]
    FixedString4,

    /// <summary>
    /// Represents a fixed-length string containing 8 characters.
    /// </summary>
    [Description("Represents a fixed-length string containing 8 characters.")]
    FixedString8,

    /// <summary>
    /// Represents a date stored in a compact format.
    /// </summary>
    [Description("Represents a date stored in a compact format.")]
    CompactDate,

    /// <summary>
    /// Represents a time value stored in a compact format.
    /// </summary>
    [Description("Represents a time value stored in a compact format.")]
    CompactTime,

    /// <summary>
    /// Represents a DateTime value stored in 32 bits.
    /// </summary>
    [Description("Represents a DateTime value stored in 32 bits.")]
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
