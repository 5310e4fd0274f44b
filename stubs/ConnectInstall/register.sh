#!/usr/bin/env bash
# Stand-in for the WelteRex Connect installer: registers WelteRex Connect as installed in the
# Mono registry (HKLM Software\Microsoft\Windows\CurrentVersion\Uninstall\WelteRex Connect,
# values DisplayName and DisplayVersion), the way ConnectionImportTool looks for it.
# Usage: register.sh VERSION   (HKLM is $MONO_REGISTRY_PATH/LocalMachine, else /etc/mono/registry)
set -euo pipefail
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion/uninstall/welterex connect"
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
<value name="DisplayName" type="string">WelteRex Connect</value>
<value name="DisplayVersion" type="string">$1</value>
</values>
XML
