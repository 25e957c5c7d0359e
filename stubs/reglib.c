/*
 * Stand-in for the licence library reglib.dll. There is no licence server or key check here:
 * checkRegCode always refuses, with the REGISTER_STATUS_* code that RegistInfo.NativeConstants
 * names for what it was given. It never answers 0 (registered).
 */
#include <stddef.h>

struct RegistrationInfo {
    const char *userName;
    const char *productName;
    const char *version;
    const char *companyName;
    const char *md5LicenseCode;
};

#define REGISTER_STATUS_USERNAMEEMPTY 10001
#define REGISTER_STATUS_LICENSEEMPTY 10002
#define REGISTER_STATUS_LICENSEERROR 10003

int checkRegCode(const struct RegistrationInfo *info)
{
    if (info == NULL || info->userName == NULL || info->userName[0] == '\0')
        return REGISTER_STATUS_USERNAMEEMPTY;
    if (info->md5LicenseCode == NULL || info->md5LicenseCode[0] == '\0')
        return REGISTER_STATUS_LICENSEEMPTY;
    return REGISTER_STATUS_LICENSEERROR;
}
