// Stand-in for the maker's library TaltaVo: error message keys (each key is its own text here).
namespace TaltaVo.Constants
{
    /// <summary>Error message keys.</summary>
    public static class ErrorMessage
    {
        public const string Translate_Get_Server_Error_List_Title = nameof(Translate_Get_Server_Error_List_Title);
        public const string Translate_Get_Device_Group_Name = nameof(Translate_Get_Device_Group_Name);
    }
}
