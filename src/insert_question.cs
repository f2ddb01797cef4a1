/*
 * Stores one exam question through the sp_insert_question stored procedure, passing its type,
 * number, text, image path, five answer options and the correct answer. Each call opens its own
 * connection. The finally block closes and disposes the connection and command even when Open or
 * the insert throws. The exception still reaches the caller.
 */
using System.Data;
using System.Data.SqlClient;

namespace WRLJOB
{
    public class insert_question
    {
        /// <summary>
        /// The parameters map one to one, in order, onto the procedure parameters below.
        /// </summary>
        public void insert_ques(string ques_type, long ques_no, string ques_text, string filepath, string ans_option_a, string ans_option_b, string ans_option_c, string ans_option_d, string ans_option_e, string ans)
        {
            SqlConnection con = new SqlConnection(GlobalConnection.common());
            SqlCommand cmd = new SqlCommand("sp_insert_question", con);
            cmd.CommandType = CommandType.StoredProcedure;
            try
            {
                con.Open();
                cmd.Parameters.Add("@QuestionType", SqlDbType.VarChar, 50).Value = ques_type;
                // The number is sent as BigInt, matching the long taken here, so it is not
                // narrowed to int.
                cmd.Parameters.Add("@QuestionNo", SqlDbType.BigInt).Value = ques_no;
                cmd.Parameters.Add("@QuestionText", SqlDbType.VarChar, 1000).Value = ques_text;
                // The image path goes in as text of up to 200 characters.
                cmd.Parameters.Add("@QuestionImage", SqlDbType.VarChar, 200).Value = filepath;
                cmd.Parameters.Add("@Ans_option_a", SqlDbType.VarChar, 500).Value = ans_option_a;
                cmd.Parameters.Add("@Ans_option_b", SqlDbType.VarChar, 500).Value = ans_option_b;
                cmd.Parameters.Add("@Ans_option_c", SqlDbType.VarChar, 500).Value = ans_option_c;
                cmd.Parameters.Add("@Ans_option_d", SqlDbType.VarChar, 500).Value = ans_option_d;
                cmd.Parameters.Add("@Ans_option_e", SqlDbType.VarChar, 500).Value = ans_option_e;
                // The answer is a short key of up to 10 characters, such as "a", rather than the
                // option text.
                cmd.Parameters.Add("@Answer", SqlDbType.VarChar, 10).Value = ans;
                cmd.ExecuteNonQuery();
            }
            finally { con.Close(); con.Dispose(); cmd.Dispose(); }
        }
    }
}
