/*
 * Two record shapes for project files, filled by JSON deserialization; every field is a string, so
 * ids, flags such as is_featured_image and is_visible, and the timestamps stay as raw text.
 * get_project_file_app is the element type read from the projects/{id}/files responses, and
 * get_project_file_cp the one read from projects/{id}/project_files.
 */
namespace Landaro.ThirdParty.Apacta
{

    /// <summary>
    /// Element of the data returned by both the file list and the single-file request.
    /// </summary>
    public class get_project_file_app
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string exif_information_id { get; set; }
        public string name { get; set; }
        public string dir { get; set; }
        public string extension { get; set; }
        public string original_filename { get; set; }
        public string is_featured_image { get; set; }
        public string is_visible { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string deleted { get; set; }
        public string file_url { get; set; }
    }

    /// <summary>
    /// Element of the data array returned by the project_files request.
    /// </summary>
    public class get_project_file_cp
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string project_id { get; set; }
        public string file { get; set; }
        public string file_type { get; set; }
        public string file_original_name { get; set; }
        public string file_size { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string deleted { get; set; }
        public string path { get; set; }
    }


}
