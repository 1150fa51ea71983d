# Placeholder: stands for the translated script ending.rpy.
