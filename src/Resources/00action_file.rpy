# Placeholder: stands for the translated script 00action_file.rpy.
