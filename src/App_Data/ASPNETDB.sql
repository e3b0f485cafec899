-- The PostgreSQL schema of the ASPNETDB database: the tables that Models/ASPNETDBModel.ssdl maps
-- and that the membership provider in stubs/ reads and writes.
CREATE TABLE "aspnet_Applications" (
    "ApplicationId" uuid PRIMARY KEY,
    "ApplicationName" text NOT NULL,
    "LoweredApplicationName" text NOT NULL UNIQUE,
    "Description" text
);

CREATE TABLE "aspnet_Users" (
    "ApplicationId" uuid NOT NULL REFERENCES "aspnet_Applications",
    "UserId" uuid PRIMARY KEY,
    "UserName" text NOT NULL,
    "LoweredUserName" text NOT NULL,
    "MobileAlias" text,
    "IsAnonymous" bool NOT NULL DEFAULT false,
    "LastActivityDate" timestamp NOT NULL,
    UNIQUE ("ApplicationId", "LoweredUserName")
);

CREATE TABLE "aspnet_Membership" (
    "ApplicationId" uuid NOT NULL REFERENCES "aspnet_Applications",
    "UserId" uuid PRIMARY KEY REFERENCES "aspnet_Users",
    "Password" text NOT NULL,
    "PasswordSalt" text NOT NULL,
    "Email" text,
    "IsApproved" bool NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "LastLoginDate" timestamp NOT NULL,
    "LastPasswordChangedDate" timestamp NOT NULL
);

CREATE TABLE "aspnet_Profile" (
    "UserId" uuid PRIMARY KEY REFERENCES "aspnet_Users"
);

CREATE TABLE "aspnet_PersonalizationPerUser" (
    "Id" uuid PRIMARY KEY,
    "UserId" uuid REFERENCES "aspnet_Users"
);

CREATE TABLE "aspnet_Roles" (
    "RoleId" uuid PRIMARY KEY
);

CREATE TABLE "aspnet_UsersInRoles" (
    "UserId" uuid NOT NULL REFERENCES "aspnet_Users",
    "RoleId" uuid NOT NULL REFERENCES "aspnet_Roles",
    PRIMARY KEY ("UserId", "RoleId")
);

CREATE TABLE "ChatRoom" (
    "ChatRoomId" uuid PRIMARY KEY,
    "Name" text NOT NULL,
    "Beskrivelse" text NOT NULL
);

CREATE TABLE "Message" (
    "MessageId" uuid PRIMARY KEY,
    "Message" text NOT NULL,
    "ChatRoomId" uuid NOT NULL REFERENCES "ChatRoom",
    "Time" timestamp NOT NULL,
    "UserId" uuid NOT NULL REFERENCES "aspnet_Users"
);

CREATE TABLE "Profile" (
    "ProfileId" uuid PRIMARY KEY,
    "UserId" uuid NOT NULL REFERENCES "aspnet_Users",
    "Beskrivelse" text,
    "Billede" bytea,
    "ChatRoomId" uuid REFERENCES "ChatRoom"
);
