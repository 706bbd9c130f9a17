// Stands in for TinyPng's PreserveMetadata: which metadata a download keeps; the local re-encode keeps none.
namespace TinyPng
{
    public enum PreserveMetadata
    {
        None
    }
}
