# Placeholder: stands for the translated script menus.rpy.
