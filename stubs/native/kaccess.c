/* Stand-in for the SSO client KAccessCSAPI.dll (fnGetToken, fnLogOut) and the certificate module
 * AxELMETRO_C_Module.dll (C_InitPwd). It keeps the SSO session of this process: fnSsoLogin (called by the
 * Elmetro.Token stand-in's SsoBrowser, in place of the SSO login page) opens it, fnGetToken copies its token
 * into the caller's buffer, fnLogOut ends it. */
#include <stdio.h>
#include <string.h>

#define TOKEN_MAX 1999

static char sso_token[TOKEN_MAX + 1];
static char cert_pwd[64];

int fnSsoLogin(const char *ykiho, const char *signedData)
{
    snprintf(sso_token, sizeof sso_token, "ElmetroOrganNo%s;SignedData=%s", ykiho ? ykiho : "", signedData ? signedData : "");
    return 0;
}

int fnGetToken(char *getToken)
{
    if (getToken == NULL)
        return -1;
    strcpy(getToken, sso_token);
    return sso_token[0] ? 0 : -1;
}

int fnLogOut(void)
{
    sso_token[0] = '\0';
    return 0;
}

/* Clears the certificate password the module holds; returns the (now empty) password buffer. */
void *C_InitPwd(void)
{
    memset(cert_pwd, 0, sizeof cert_pwd);
    return cert_pwd;
}
