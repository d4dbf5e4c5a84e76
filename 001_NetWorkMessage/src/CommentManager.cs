using SingleInstance;

/// <summary>
/// The player's store-review state and the review link the server gave.
/// </summary>
public class CommentManager : SingleInstance<CommentManager>
{
    public string commentURL = string.Empty;
    Comment_Type m_commentType = Comment_Type.WaitComment;

    public Comment_Type commentType
    {
        get { return m_commentType; }
    }

    public void SetCommentType(Comment_Type type)
    {
        m_commentType = type;
    }
}
