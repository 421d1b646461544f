/*
 * Sign-in request body; ToJson serializes its public fields through Unity's JsonUtility.
 */
using UnityEngine;

class LoginData
{
    public string mobile;//手机账户
    public string email;//email账户
    public string password;//账户密码
    public int type;//验证类型，1-登陆验证；2-修改密码验证；3-忘记密码验证；4-绑定手机号验证；5-绑定邮箱验证

    public string ToJson()
    {
        return JsonUtility.ToJson(this);
    }
}
